/*
 * Runs the shared lifecycle of a game page: Init registers the page with GameManager, binds server
 * message listeners, loads per-game config tables, attaches the top bar and starts background
 * music, while Open rebuilds the data model and reports loading success. A start message opens a
 * countdown, and each round runs through GameRoundStart, with player actions reported to the
 * server and the replies written back into gameModel and the top bar. Round-over messages advance
 * to the next round after a real-time delay, optionally waiting for SetRoundOver. Settle messages
 * stop the countdown and open the result node that matches GameManager.Instance.gameBattleType.
 * Subclasses fill in the virtual hooks such as InitGameDataAndPnl, GamePause and the Action
 * methods.
 */
using LitJson;
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using XLua;

/// <summary>
/// 游戏界面的基类
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class GamePageBase : Page
{
    /// <summary>
    /// 数据model
    /// </summary>
    public GameCheckPointDataModel gameModel;
    
    /// <summary>
    /// 倒计时类
    /// </summary>
    public GameCountDown gameCountDown;

    /// <summary>
    /// 游戏顶部的设置
    /// </summary>
    [SerializeField]
    public GameTopSetting singleTopSetting;
    
    /// <summary>
    /// 对决模式的顶部设置
    /// </summary>
    [SerializeField]
    public GameTopSetting battleTopSetting;

    /// <summary>
    /// 是否是第一个开局倒计时，中间有过渡动画的需要判定下一关是否是第一关
    /// </summary>
    private bool necessaryJudge = false;

    /// <summary>
    /// 当前关卡是否结束
    /// </summary>
    private bool currentRoundOver = false;

    /// <summary>
    /// 音效配置表
    /// </summary>
    private JsonData AudioConfig = null;

    /// <summary>
    /// 语言配置表
    /// </summary>
    private JsonData LanguageConfig = null;
    
    /// <summary>
    /// 游戏顶部
    /// </summary>
    protected GameTop gameTop;

    /// <summary>
    /// Child named "Main", found in Awake; LoadGameTop parents the top bar under it, so it must
    /// exist before Init runs.
    /// </summary>
    private Transform Main;

    /// <summary>
    /// 游戏背景音的ID，可以不用配置
    /// </summary>
    private const string gameBackgroundMusicId = "bgm";

    /// <summary>
    /// 构造方法
    /// </summary>
    public GamePageBase()
    {
       
    }

    /// <summary>
    /// 通用唤醒方法
    /// </summary>
    private void Awake()
    {
        //Main
        Main = transform.Find("Main");
    }

    /// <summary>
    /// 通用初始化方法
    /// </summary>
    public override void Init()
    {
        // Registering this page on GameManager lets the manager reach the active game page; the
        // later steps depend on their order, because PlayGameBgm reads AudioConfig, which
        // LoadResourceOrConfig fills in.
        base.Init();
        GameManager.Instance.GamePage = this;
        //加载资源
        RegisterListener();
        LoadResourceOrConfig();
        LoadGameTop();
        PlayGameBgm();
    }

    /// <summary>
    /// 打开方法
    /// </summary>
    public override void Open()
    {
        base.Open();
        // Every Open reruns GameInit, so gameModel is rebuilt and load success is resent each time
        // the page is shown.
        GameInit();
    }

    /// <summary>
    /// 关闭方法
    /// </summary>
    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// 加载游戏顶部
    /// </summary>
    private void LoadGameTop()
    {
        // The top bar comes from the "Common" bundle under the GameTop type name; passing false to
        // SetParent keeps its local layout, and SetAsLastSibling places it after the other
        // children of Main.
        var go = BundleManager.Instance.GetGameObject(typeof(GameTop).ToString(), "Common");
        go.transform.SetParent(Main, false);
        go.transform.SetAsLastSibling();
        gameTop = go.GetComponent<GameTop>();
    }

    /// <summary>
    /// 游戏顶部刷新，游戏顶部修改设置之后所有游戏关卡外的区域的数据，都由这函数处理
    /// </summary>
    public void GameTopRefresh()
    {
        gameTop.Refresh();
    }

    /// <summary>
    /// 在某个地方加载音频、特效的配置表
    /// </summary>
    private void LoadResourceOrConfig()
    {
        // Table names are built from the game id, so GameID 3 gives "Game3LanguageConfig" and
        // "Game3AudioConfig", both read from the bundle named after this object; a missing table
        // leaves the field null, and the lookups then fall back.
        LanguageConfig = BundleManager.Instance.GetJsonData("Game" + GameManager.Instance.GameID + "LanguageConfig", this.name);
        AudioConfig = BundleManager.Instance.GetJsonData("Game" + GameManager.Instance.GameID + "AudioConfig", this.name);
    }

    /// <summary>
    /// 通用监听事件绑定
    /// 子类可以重写底层监听，调用基类的注册方法
    /// </summary>
    public virtual void RegisterListener()
    {
        // Overrides must call the base method, or none of the server messages below will reach
        // this page.
        BindMsgEvent();
    }

    /// <summary>
    /// 绑定消息监听
    /// </summary>
    private void BindMsgEvent()
    {
        //局完成
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.ROUND_OVER_S2C, GameRoundOver);

        //返回作答结果
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.REPORT_OPERATION_ACTION_S2C, OperationResult);

        //使用帮助有响应
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GAME_USE_HELP_S2C, HelpResponse);

        //游戏开始
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.START_GAME_S2C, GameStart);
        
        //常规次数挑战结算
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COLLEGE_CHALLENGE_SETTLE_S2C, GameSettle);
        
        //大学委托结算
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COLLEGE_DELEGATION_SETTLE_S2C, GameSettle);
        
        //大学对决结算
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COLLEGE_BATTLE_SETTLE_S2C, GameSettle);
        
        //排位对决结算
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COMPETITION_CENTER_RANKING_SETTLE_S2C, GameSettle);
        
        //小组对决结算
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GROUP_MATCHES_SETTLE_S2C, GameSettle);
    }

    /// <summary>
    /// 设置关卡结束
    /// </summary>
    /// <param name="currentRoundOver"></param>
    public void SetRoundOver(bool currentRoundOver = true)
    {
        // The flag is read by CheckRoundOverToStart; when necessaryJudge is set, the next round
        // waits until this is called with true.
        this.currentRoundOver = currentRoundOver;
    }

    /// <summary>
    /// 打开游戏菜单的方法
    /// </summary>
    public void OpenMenu()
    {
        GameMenuNode.OpenGameMenu(this);
    }

    /// <summary>
    /// 游戏重置，注意不会修改订阅的事件，而且只在调用的物体被激活的状态才有效果
    /// </summary>
    public virtual void GameReset()
    {
        // GameInit creates a fresh gameModel and sends load success again, and the refresh then
        // redraws the top bar from that new model.
        GameInit();
        GameTopRefresh();
    }

    /// <summary>
    /// 退出游戏方法
    /// </summary>
    public void GameExit()
    {
        GameManager.Instance.GameExit(true);
    }

    /// <summary>
    /// 整体游戏初始化方法
    /// </summary>
    private void GameInit()
    {
        // Subclass data and panels are set up before the model is created, and SendLoadGameSuccess
        // reads gameModel.gameId, so InitGameModel has to run before that call.
        InitGameDataAndPnl();
        InitGameModel();
        GameManager.Instance.SendLoadGameSuccess(gameModel.gameId);//游戏数据构建完成，发送资源加载成功
    }

    /// <summary>
    /// 一次性初始化方法，包括子类的
    /// </summary>
    /// <param name="gameCountDownType"></param>
    /// <param name="necessaryJudge"></param>
    public void AllInit(GameCountDownType gameCountDownType, bool necessaryJudge = false)
    {
        // Needs gameTop from Init, because InitCountDown wires top-bar methods into the countdown;
        // CHALLENGE and COLLEGE use the single top setting, the four versus modes use the battle
        // setting, and NONE leaves the top bar unchanged.
        InitCountDown(gameCountDownType);
        SetRoundMode(necessaryJudge);

        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.CHALLENGE:
            case GameBattleType.COLLEGE:
                gameTop.SetProperty(singleTopSetting);
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
			case GameBattleType.GROUP_MATCHES:
            case GameBattleType.FRIENDS_BATTLE:
                //对决模式下的设置
                gameTop.SetProperty(battleTopSetting);
                break;
            case GameBattleType.NONE:
            default:
                break;
        }
    }

    /// <summary>
    /// 游戏开始的通用方法
    /// </summary>
    private void GameStart(Msg_S2C msg)
    {
        // Clears any leftover result and ready nodes and stores the record id, then continues only
        // when the server's gameId matches gameModel.gameId.
        GameManager.Instance.CloseAllGameOverNode();
        NodeManager.CloseNode<GameReadyNode>(true);
        GameManager.Instance.gameRecordId = msg.startGame_S2C.gameRecordId;
        if (msg == null || (msg != null && msg.startGame_S2C.gameId == gameModel.gameId))
        {
            // The current round's config is loaded before the countdown node opens, and its
            // callback starts the round and then the timer.
            LoadRoundConfig(gameModel.currentRound);
            GameStartCountDownNode.OpenNode(() =>
            {
                GameRoundStart();
                gameCountDown.StartTime();
            });
        }
        else
        {
            UIUtils.Log("游戏ID不匹配，加载游戏失败");
        }
    }

    /// <summary>
    /// 设置加载关卡模式
    /// </summary>
    /// <param name="necessaryJudge"></param>
    private void SetRoundMode(bool necessaryJudge)
    {
        this.necessaryJudge = necessaryJudge;
    }

    /// <summary>
    /// 加载关卡配置
    /// </summary>
    /// <param name="targetRound"></param>
    public virtual void LoadRoundConfig(int targetRound)
    {
        // The round data is refreshed first so that the top bar redraws with the new round's
        // values.
        gameModel.RefreshRoundData(targetRound);//刷新关卡数据
        GameTopRefresh();//刷新顶部状态
    }

    /// <summary>
    /// 游戏每关开始的通用方法
    /// </summary>
    public virtual void GameRoundStart()
    {
        // currentRoundOver is reset here, so a later CheckRoundOverToStart waits for a fresh
        // SetRoundOver; the help button is shown when helps remain, and the round banner appears
        // only for games with more than one round.
        AudioManager.Instance.PlayTempSound("GameRoundStart");
        currentRoundOver = false;
        if (gameModel.helpAllCount > 0)
        {
            gameTop.gameSingleTop.btn_Help.SetActive(true);
        }
        //超过一关时，每关开始提示当前关卡情况
        if (gameModel.allRoundNum > 1)
        {
            NodeManager.OpenFloatNode<GameRoundNode>();
        }
    }

    /// <summary>
    /// 游戏关卡结束判定/注意游戏结束是否认为关卡结束了，游戏结束有闭包判断逻辑，当前设计是游戏结束由服务端控制
    /// 当通关时游戏结束了不会执行后面的逻辑，当过关时，游戏没有结束，关卡结束，则会执行这里的逻辑
    /// </summary>
    private void GameRoundOver(Msg_S2C msg)
    {
        // The server sends the round that just finished, and the increment turns it into the next
        // round: allRound 3 and currentRound 2 give 3, and since 3 >= 3 round 3 loads;
        // currentRound 3 gives 4, so nothing starts and the settle message ends the game.
        gameModel.currentScore = msg.roundOver_S2C.currentGameScore;
        gameModel.currentRound = msg.roundOver_S2C.currentRound;
        gameModel.allRoundNum = msg.roundOver_S2C.allRound;
        gameModel.currentRound++;
        if (!msg.roundOver_S2C.gameOver && gameModel.allRoundNum >= gameModel.currentRound)
        {
            LoadRoundConfig(gameModel.currentRound);
            StartCoroutine(DelayStartNextRound());
        }
    }

    /// <summary>
    /// 判定开始下一局
    /// </summary>
    /// <returns></returns>
    private IEnumerator DelayStartNextRound()
    {
        // A real-time wait of one second, which is unaffected by Time.timeScale; necessaryJudge
        // decides whether the start also waits for SetRoundOver.
        yield return new WaitForSecondsRealtime(1);
        if(necessaryJudge)
        {
            StartCoroutine(CheckRoundOverToStart());
        }
        else
        {
            GameRoundStart();
        }
    }

    /// <summary>
    /// 检查关卡是否定夺到进行下一关
    /// </summary>
    /// <returns></returns>
    private IEnumerator CheckRoundOverToStart()
    {
        // Polls once per frame; if SetRoundOver(true) is never called, the next round never
        // starts.
        while (!currentRoundOver)
        {
            yield return GlobalVariableUtils.FrameWait;
        }
        GameRoundStart();
    }

    /// <summary>
    /// 游戏结算的基类方法
    /// </summary>
    public virtual void GameSettle(Msg_S2C msg_S2C)
    {
        //当前界面不为游戏界面，不走后续流程
        if (!(PageManager.Instance.CurrentPage is GamePageBase))
        {
            // Messages that arrive after leaving the game page are ignored.
            return;
        }
        //游戏结束关闭菜单
        GameMenuNode.CloseGameMenu();
        // The result is shown after a delay, and the menu is closed first so it cannot stay on top
        // of the result node.
        StartCoroutine(DelayShowSettle(msg_S2C));
    }

    /// <summary>
    /// 延迟显示结算
    /// </summary>
    /// <param name="msg_S2C"></param>
    /// <returns></returns>
    private IEnumerator DelayShowSettle(Msg_S2C msg_S2C)
    {
        // The countdown is stopped and the GamePause hook is called before any result node opens.
        yield return new WaitForSecondsRealtime(1);
        gameCountDown.Stop();
        GamePause();
        // Each mode reads its own payload field: the single modes copy score and remaining time
        // and then refresh the top bar, and the versus modes update every player through
        // RefreshBattleInfo; NONE has no case, so nothing opens.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.CHALLENGE:
                gameModel.currentScore = msg_S2C.collegeChallengeSettle_S2C.score;
                gameTop.SetGameTime(msg_S2C.collegeChallengeSettle_S2C.remainingTime);
                GameOverChallengeNode.OpenNode(msg_S2C);
                GameTopRefresh();
                break;
            case GameBattleType.COLLEGE:
                gameModel.currentScore = msg_S2C.collegeDelegationSettle_S2C.currentScore;
                gameTop.SetGameTime(msg_S2C.collegeDelegationSettle_S2C.remainingTime);
                GameOverCollegeDelegationNode.OpenNode(msg_S2C);
                GameTopRefresh();
                break;
            case GameBattleType.BATTLE:
			case GameBattleType.FRIENDS_BATTLE:
                RefreshBattleInfo(msg_S2C.collegeBattleSettle_S2C.battlePlayerResult);
                gameTop.SetGameTime(msg_S2C.collegeBattleSettle_S2C.remainingTime);
                GameOverBattleNode.OpenNode(msg_S2C.collegeBattleSettle_S2C);
                break;
            case GameBattleType.QUALIFY:
                RefreshBattleInfo(msg_S2C.competitionCenterRankingSettle_S2C.battlePlayerResult);
                gameTop.SetGameTime(msg_S2C.competitionCenterRankingSettle_S2C.remainingTime);
                GameOverRankingNode.OpenNode(msg_S2C.competitionCenterRankingSettle_S2C);
                break;
		    case GameBattleType.GROUP_MATCHES:
                RefreshBattleInfo(msg_S2C.groupMatchesSettle_S2C.battlePlayerResult);
                gameTop.SetGameTime(msg_S2C.groupMatchesSettle_S2C.remainingTime);
                GameOverGroupMatchesNode.OpenNode(msg_S2C.groupMatchesSettle_S2C);
			    break;
        }
    }

    /// <summary>
    /// 刷新对决数据
    /// </summary>
    /// <param name="players"></param>
    private void RefreshBattleInfo(List<BattlePlayerResult> players)
    {
        // The entry matching the local user sets gameModel.currentScore, and each other entry is
        // written to the player returned by MatchManager.Instance.GetBattlePlayer(string.Empty);
        // the top bar is refreshed per user id.
        for (int i = 0; i < players.Count; i++)
        {
            if (UserInfoModel.Instance.userId == players[i].userId)
            {
                gameModel.currentScore = players[i].score;
                gameTop.RefreshBattleInfo(UserInfoModel.Instance.userId);
            }
            else
            {
                var player = MatchManager.Instance.GetBattlePlayer(string.Empty);
                player.currentScore = players[i].score;
                gameTop.RefreshBattleInfo(player.User.userId);
            }
        }
    }

    /// <summary>
    /// 通用游戏暂停方法
    /// </summary>
    protected virtual void GamePause()
    {

    }

    /// <summary>
    /// 初始化gameModel数据
    /// </summary>
    public virtual void InitGameModel()
    {
        // Replaces any previous model with one built from the current game config.
        gameModel = new GameCheckPointDataModel(GameManager.Instance.GetGameConfig());
    }

    /// <summary>
    /// 初始化每个游戏具体的数据
    /// gameModel中的数据是接收的，然后使用这个方法根据数据初始化数据
    /// 放置界面控制初始化
    /// </summary>
    public virtual void InitGameDataAndPnl()
    {
        
    }

    /// <summary>
    /// 初始化倒计时
    /// </summary>
    /// <param name="gameCountDownType"></param>
    private void InitCountDown(GameCountDownType gameCountDownType)
    {
        // The countdown reports the time and elapsed slider values straight to the top bar through
        // these delegates.
        gameCountDown.Init(this, gameCountDownType);
        gameCountDown.setTimeAction = gameTop.SetGameTime;
        gameCountDown.setElapsingTimeAction = gameTop.SetElapsingTimeSlider;
    }

    #region 游戏状态下的运转方法

    /// <summary>
    /// 游戏错误方法
    /// </summary>
    public virtual void WrongAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        // The local fail counters go up right away, and OperationResult later overwrites them with
        // values derived from the server's reply.
        AudioManager.Instance.PlayTempSound("GameWrong");
        gameModel.currentFailCount++;
        gameModel.currentRoundFailCount++;
        SendOperationAction(ActionResultEnum.WRONG, resultCount, targetItemId, _game8ItemType);
    }

    /// <summary>
    /// 游戏正确方法
    /// </summary>
    public virtual void RightAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        // Only the streak counter is changed locally; score and combo come back from the server
        // through OperationResult.
        AudioManager.Instance.PlayTempSound("GameRight");
        gameModel.currentRoundContinueRightCount++;
        SendOperationAction(ActionResultEnum.RIGHT, resultCount, targetItemId, _game8ItemType);
    }

    /// <summary>
    /// 超时或漏选等未作判定选择
    /// </summary>
    public virtual void MissingAction(int resultCount = 1, int targetItemId = -1)
    {
        // Reports a miss with no sound and no local counter change.
        SendOperationAction(ActionResultEnum.MISS, resultCount, targetItemId);
    }

    /// <summary>
    /// 发送游戏中信息数据
    /// </summary>
    private void SendOperationAction(ActionResultEnum action, int resultCount, int targetItemId, int _game8ItemType = -1)
    {
        // Each report carries the current round, game id and battle mode, so the server can match
        // it to the running round; game8ItemType stays -1 unless a caller passes one.
        MessageProcessor.SendMessage(new Msg_C2S()
        {
            protoId = ProtoId.REPORT_OPERATION_ACTION_C2S,
            reportOperationAction_C2S = new ReportOperationAction_C2S()
            {
                currentRound = gameModel.currentRound,
                gameId = gameModel.gameId,
                action = action,
                resultCount = resultCount,
                itemId = targetItemId,
                gameBattleType = GameManager.Instance.gameBattleType,
                game8ItemType = _game8ItemType,
            }
        }, false);
    }

    /// <summary>
    /// 使用帮助
    /// </summary>
    public virtual void RequestHelp()
    {
        // With no helps left, the button is hidden and no request is sent.
        if (gameModel.helpAllCount <= 0)
        {
            gameTop.gameSingleTop.btn_Help.SetActive(false);
            return;
        }
        MessageProcessor.SendMessage(new Msg_C2S()
        {
            protoId = ProtoId.GAME_USE_HELP_C2S,
            gameUseHelp_C2S = new GameUseHelp_C2S()
            {
                gameId = gameModel.gameId,
                currentRound = gameModel.currentRound
            }
        });
    }

    /// <summary>
    /// 游戏操作返回,这里还是不要强制绑定模式好，单人挑战和学院挑战共用这个方法
    /// </summary>
    public virtual void OperationResult(Msg_S2C msg)
    {
        //当前界面不为游戏界面，不走后续流程
        if (!(PageManager.Instance.CurrentPage is GamePageBase))
        {
            return;
        }
        var result = msg.reportOperationAction_S2C;
        //单人挑战或大学模式挑战模式
        if (GameManager.Instance.gameBattleType == GameBattleType.CHALLENGE ||
            GameManager.Instance.gameBattleType == GameBattleType.COLLEGE)
        {
            if (result.userId == UserInfoModel.Instance.userId)
            {
                // SetPlusScore receives the old and the new score before gameModel is overwritten,
                // so the gain between them can be shown.
                gameTop.SetPlusScore(gameModel.currentScore, result.currentGameScore);
                gameModel.currentScore = result.currentGameScore;
                // Fail counts are derived from the remaining allowance: maxFailCount 5 with
                // errorLeftTime 3 gives currentFailCount 2, and the per-round count works the same
                // way with the round limits.
                gameModel.currentFailCount = gameModel.maxFailCount - result.errorLeftTime;
                gameModel.currentRoundFailCount = gameModel.currentRoundMaxFailCount - result.roundErrorLeftTime;
                gameTop.SetScoring(gameModel.currentFailCount, gameModel.maxFailCount);
                gameTop.SetCombo((float)result.comboCountMultiple, result.comboCount);
            }
        }
        else//其它模式，有对战关系的都使用这个逻辑，排位模式、对决模式
        {
            // In versus modes, the local player's reply updates gameModel and the combo, while
            // another player's reply updates that player's record using this game's fail limits.
            if (result.userId == UserInfoModel.Instance.userId)
            {
                gameModel.currentScore = result.currentGameScore;
                gameModel.currentFailCount = gameModel.maxFailCount - result.errorLeftTime;
                gameModel.currentRoundFailCount = gameModel.currentRoundMaxFailCount - result.roundErrorLeftTime;
                gameTop.SetCombo((float)result.comboCountMultiple, result.comboCount);
            }
            else
            {
                var player = MatchManager.Instance.GetBattlePlayer(string.Empty);
                player.currentScore = result.currentGameScore;
                player.currentFailCount = gameModel.maxFailCount - result.errorLeftTime;
                player.currentRoundFailCount = gameModel.currentRoundMaxFailCount - result.roundErrorLeftTime;
            }
            // The top bar is refreshed for whichever user the reply belongs to.
            gameTop.RefreshBattleInfo(result.userId);
        }
    }

    /// <summary>
    /// 使用帮助返回
    /// </summary>
    public virtual void HelpResponse(Msg_S2C msg)
    {
        //当前界面不为游戏界面，不走后续流程
        if (!(PageManager.Instance.CurrentPage is GamePageBase))
        {
            return;
        }
        //当前使用的帮助
        var helpType = msg.gameUseHelp_S2C.helpType;
        // The remaining count for that help type is stored whether the use succeeded or not, but
        // helpAllCount only drops on success.
        gameModel.gameHelpModel[helpType].HelpCount = msg.gameUseHelp_S2C.remainTime;
        //使用成功修改数据
        if (msg.gameUseHelp_S2C.isSuccess)
        {
            gameModel.helpAllCount--;
            gameTop.gameSingleTop.RefreshHelpInfo(msg.gameUseHelp_S2C.nextHelpType, msg.gameUseHelp_S2C.nextRemainTime);
        }
        else
        {
            UIUtils.Log("使用帮助失败");
        }
    }

    #endregion

    #region 游戏状态的相关操作

    /// <summary>
    /// 游戏中通用接受操作
    /// </summary>
    /// <param name="msg"></param>
    public virtual void CommonReceivePackage(Msg_S2C msg)
    {
        //当前界面不为游戏界面，不走后续流程
        if (!(PageManager.Instance.CurrentPage is GamePageBase))
        {
            return;
        }
        var protoId = msg.protoId;
        // Only the group-match settle message is handled here, and it hides the sign-up tips.
        switch (protoId)
        {
            case ProtoId.GROUP_MATCHES_SETTLE_S2C:
                SignUpTipsNode.IsShow(false);
                break;
        }
    }
    #endregion

    #region 音频相关操作
    
    /// <summary>
    /// 游戏界面音乐播放
    /// </summary>
    private void PlayGameBgm()
    {
        // Looks up the fixed "bgm" row; a game without that row plays no background music.
        var config = GetAudioConfig(gameBackgroundMusicId);
        if (config != null)
        {
            AudioManager.Instance.PlayMusic(config.TryGetString("AudioName", string.Empty), this.name);
        }
    }

    /// <summary>
    /// 游戏界面临时音频的播放播放
    /// 如果给的ID对应音频表中的ID，则自动找音频名字
    /// </summary>
    public AudioSource PlayTempSound(string id)
    {
        JsonData result = GetAudioConfig(id);
        if (result != null)
        {
            // Rows are positional: column 0 is the id matched in GetAudioConfig, then owner, audio
            // name, loop flag, pitch and volume in columns 1 to 5.
            var ownerName = result[1] != null ? result[1].ToString() : string.Empty; 
            var audioName = result[2] != null ? result[2].ToString() : string.Empty; 
            var isLoop = result[3].BoolParse();
            var pitch = result[4].FloatParse();
            var volume = result[5].FloatParse();
            return AudioManager.Instance.PlayTempSound(audioName, ownerName, isLoop, pitch, volume);
        }
        else
        {
            // With no config row, the id itself is passed on as the sound name.
            return AudioManager.Instance.PlayTempSound(id);
        }
    }

    /// <summary>
    /// 获取音效配置,先取本地配置表，本地的没有再取通用的音效配置表，通用音效配置会在游戏开始前加载
    /// </summary>
    public JsonData GetAudioConfig(string id)
    {
        JsonData result = null;
        if (AudioConfig != null)
        {
            // The game's own table is searched by column 0 first, so a local row overrides a
            // common row with the same id.
            result = MiscUtils.MathJsonByIndex(AudioConfig, id, 0);
        }
        //本地没找到，再就去公共表查找
        if (result == null)
        {
            // The common table comes from ConfigCache; if that cache entry is missing, the result
            // stays null.
            var temp = ConfigCache.Instance.GetCacheData("AudioConfig");
            if (temp != null)
            {
                result = MiscUtils.MathJsonByIndex(temp, id, 0, true);
            }
        }
        // An empty row is treated the same as a missing one, so callers only need to check for
        // null.
        return (result == null || result.Count == 0) ? null : result;
    }

    /// <summary>
    /// 获取多语言的种类
    /// </summary>
    /// <param name="_id"></param>
    public string GetLanguage(string _id)
    {
        var _language = string.Empty;
        if (LanguageConfig != null)
        {
            // Column 1 holds Simplified Chinese and column 2 English.
            JsonData result = MiscUtils.MathJsonByIndex(LanguageConfig, _id, 0);
            if (result != null)
            {
                switch (MultilingualManager.Instance.GetLanguageType())
                {
                    case LanguageType.ChineseSimplified:
                        _language = result[1].ToString();
                        break;
                    case LanguageType.English:
                        _language = result[2].ToString();
                        break;
                }
            }
        }
        // A missing table, a missing row or any other language type returns the empty string.
        return _language;
    }

    #endregion
}
