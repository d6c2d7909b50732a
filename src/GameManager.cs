/*
 * Persistent singleton that drives a game session through server messages and holds its state.
 * SendGetGameProcessConfig starts the flow, and its reply (GetGameProcessConfig) stores the battle
 * type, difficulty ranges, history and power, then opens a ready node or a battle node. A
 * start-load message then opens the game's page, found in the "GameConfig" cache. Per-level
 * requests go through SendGetGameProcess; its reply either resets the running page for the next
 * challenge level or reports ready state, and the static isNextPoint flag links each request to
 * its reply. GameExit sends the exit, frees the shared game bundle and returns to a page chosen by
 * battle type.
 */
using LitJson;
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix]
public class GameManager : MonoBehaviour
{
    static GameManager _instance = null;

    public static GameManager Instance
    {
        get
        {
            // Created on first access with DontDestroyOnLoad, and Init binds the message listeners
            // to this object, so the reply handlers exist only once Instance has been touched.
            if (_instance == null)
            {
                GameObject managerObj = new GameObject();
                _instance = managerObj.AddComponent<GameManager>();
                managerObj.name = _instance.GetType().ToString();
                DontDestroyOnLoad(managerObj);
                _instance.Init();

            }
            return _instance;
        }
    }

    /// <summary>
    /// 游戏比赛配置
    /// </summary>
    GameConfig matchGameConfig = null;
    /// <summary>
    /// 游戏比赛配置
    /// </summary>
    List<GameHardLevel> gameHardList = null;

    /// <summary>
    /// Sprite bundle of game display pictures, loaded in Init and read by GetGameDisPlay.
    /// </summary>
    AssetBundle GameDisPlay = null;
    /// <summary>
    /// Bundle loaded lazily by LoadGame and unloaded, together with its loaded assets, by GameExit.
    /// </summary>
    AssetBundle gameCommon;

    /// <summary>
    /// 游戏类型
    /// </summary>
    public GameBattleType gameBattleType = GameBattleType.NONE;

    /// <summary>
    /// 脑的类型，是不是两脑游戏
    /// </summary>
    public BRAIN_TYPE brainType = BRAIN_TYPE.MEMORY;

    /// <summary>
    /// 游戏页面
    /// </summary>
    public GamePageBase GamePage;

    /// <summary>
    /// 游戏结果的Id用于结算后分享
    /// </summary>
    public int gameRecordId;
    #region 游戏过程参数

    /// <summary>
    /// 游戏ID
    /// </summary>
    public int GameID;
    /// <summary>
    /// 游戏关数
    /// </summary>
    public int CurGameLevel;
    /// <summary>
    /// 游戏档次
    /// </summary>
    public int CurGameGrade;
    /// <summary>
    /// 历史最高分数
    /// </summary>
    public int HistoryMaxScore;
    /// <summary>
    /// 历史最高关数
    /// </summary>
    public int HistoryMaxLv;
    /// <summary>
    /// 玩家游戏前的数量
    /// </summary>
    public int Power;
    #endregion

    #region 游戏Mian方法
    void OnDestroy()
    {
        // Clearing the static reference lets the next Instance access build a fresh manager
        // instead of returning the destroyed one.
        _instance = null;
    }

    /// <summary>
    /// Coming back to the app during a game asks the server for the game's time (and its settle when it is over).
    /// </summary>
    void OnApplicationFocus(bool isFocus)
    {
        RuntimeTool.SyncServerTime(isFocus);
    }
    #endregion

    #region 初始化
    /// <summary>
    /// 初始化这个类
    /// </summary>
    void Init()
    {
        GameDisPlay = BundleManager.Instance.GetSpriteBundle("GameDisPlay","Common");
        BindMsgEvent();
    }
    /// <summary>
    /// 绑定协议方法
    /// </summary>
    void BindMsgEvent()
    {
        // Listeners are registered against this GameObject for the three replies handled here: the
        // process config, the per-level process and the start-load signal.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_GAME_PROCESS_CONFIG_S2C, GetGameProcessConfig);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_GAME_PROCESS_S2C, ReceiveGetGameProcess);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.START_LOAD_GAME_S2C, ReceiveStartLoadGame);
    }
    #endregion

    #region 取值取属性
    /// <summary>
    /// 设置游戏配置数据
    /// </summary>
    public void SetGameHardConfig(List<GameHardLevel> _gameHardConfig)
    {
        gameHardList = _gameHardConfig;
    }
    /// <summary>
    /// 获取游戏配置数据
    /// </summary>
    /// <returns></returns>
    public List<GameHardLevel> GetGameHardConfig()
    {
        return gameHardList;
    }

    /// <summary>
    /// 设置游戏配置数据
    /// </summary>
    public void SetGameConfig(GameConfig _matchGameConfig)
    {
        matchGameConfig = _matchGameConfig;
        // GameID follows the config, so later readers of GameID, such as GetGameName's default,
        // see the configured game.
        GameID = matchGameConfig.GameID;
    }
    /// <summary>
    /// 获取游戏配置数据
    /// </summary>
    /// <returns></returns>
    public GameConfig GetGameConfig()
    {
        return matchGameConfig;
    }

    /// <summary>
    /// 获取游戏展示图片
    /// </summary>
    /// <returns></returns>
    public Sprite GetGameDisPlay(string gameId = null)
    {
        // A null or empty id falls back to the current GameID, so callers inside a session can
        // omit it.
        if (string.IsNullOrEmpty(gameId))
        {
            gameId = GameID.ToString();
        }
        JsonData cacheJsonData = ConfigCache.Instance.GetCacheData("GameConfig");
        JsonData indexJsonData = MiscUtils.MathJsonByIndex(cacheJsonData, gameId);
        if (indexJsonData != null)
        {
            indexJsonData = indexJsonData[0];
            // The first row for the id names the sprite, which is taken from the GameDisPlay
            // bundle loaded in Init; an unknown id gives null.
            return BundleManager.Instance.GetSprite(indexJsonData["GameDisplaySpriteFileName"].ToString(), GameDisPlay);
        }
        return null;
    }

    /// <summary>
    /// 获取游戏每一关得分情况
    /// </summary>
    /// <returns></returns>
    public string GetGameLevelScore(string gameid, int level)
    {
        JsonData cacheJsonData = ConfigCache.Instance.GetCacheData("gamelevelconfig");
        JsonData indexJsonData = MiscUtils.MathJsonByIndex(cacheJsonData, gameid);
        if (indexJsonData != null)
        {
            // Each row holds an inclusive level range in columns 2 and 3 and the score text in
            // column 1, and the first row whose range covers the level wins. For example, with
            // ranges 1–5 and 6–10, level 7 returns the second row's text. An unmatched level or
            // unknown game gives an empty string, and int.Parse throws on a non-numeric bound.
            for (int i = 0; i < indexJsonData.Count; i++)
            {
                int minLv = int.Parse(indexJsonData[i][2].ToString());
                int maxLv = int.Parse(indexJsonData[i][3].ToString());
                if (level >= minLv && level <= maxLv)
                {
                    return indexJsonData[i][1].ToString();
                }
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取游戏标题
    /// </summary>
    /// <returns></returns>
    public string GetGameBattleTittle()
    {
        // Only challenge mode appends the level, so CurGameLevel 7 gives the game name plus "
        // Lv.7"; other modes show the bare name.
        return GetGameName() + (gameBattleType == GameBattleType.CHALLENGE ? " Lv." + CurGameLevel : string.Empty);
    }

    /// <summary>
    /// 获取游戏名字
    /// </summary>
    /// <returns></returns>
    public string GetGameName(string gameid = null)
    {
        if (string.IsNullOrEmpty(gameid))
        {
            gameid = GameID.ToString();
        }
        JsonData cacheJsonData = ConfigCache.Instance.GetCacheData("GameConfig");
        JsonData indexJsonData = MiscUtils.MathJsonByIndex(cacheJsonData, gameid);
        if (indexJsonData != null)
        {
            indexJsonData = indexJsonData[0];
            // Column 1 of the first row is a text id translated by MultilingualManager.
            return MultilingualManager.Instance.GetTextDescribeFromId(indexJsonData[1].ToString());
        }
        return string.Empty;
    }

    /// <summary>
    /// 获取游戏介绍
    /// </summary>
    /// <returns></returns>
    public string GetGameIntroduce(string gameid)
    {
        JsonData cacheJsonData = ConfigCache.Instance.GetCacheData("GameConfig");
        JsonData indexJsonData = MiscUtils.MathJsonByIndex(cacheJsonData, gameid);
        if (indexJsonData != null)
        {
            indexJsonData = indexJsonData[0];
            // Column 5 of the first row is the introduction's text id; unlike GetGameName, an
            // empty id does not fall back to GameID.
            return MultilingualManager.Instance.GetTextDescribeFromId(indexJsonData[5].ToString());
        }
        return string.Empty;
    }
    #endregion

    #region 游戏操作相关
    /// <summary>
    /// 游戏退出
    /// </summary>
    /// <param name="isSendGameExit"></param>
    public void GameExit(bool isSendGameExit = true)
    {
        // These steps run before gameBattleType is cleared at the end, because both the exit
        // message and OpenReturnPage need the mode that was being played.
        PageManager.Instance.OpenLastPage();
        if (isSendGameExit)
        {
            MessageProcessor.SendMessage(new Msg_C2S
            {
                protoId = ProtoId.GAME_EXIT_C2S,
                gameExit_C2S = new GameExit_C2S
                {
                    gameBattleType = gameBattleType
                }
            }, false);
        }
        if (gameCommon)
        {
            // Unload(true) also destroys assets loaded from the bundle, so game pages must not use
            // them after exit.
            gameCommon.Unload(true);
        }
        OpenReturnPage(gameBattleType);
        // Resetting to NONE means that later NextPoint and GameReset calls take no action until a
        // new mode is set.
        gameBattleType = GameBattleType.NONE;
    }

    /// <summary>
    /// 退回指定界面
    /// </summary>
    /// <param name="curGameMode"></param>
    void OpenReturnPage(GameBattleType curGameMode)
    {
        // Challenge and battle return to the challenging-task list for the current brain type, and
        // college returns to the delegation list with MEMORY. Qualifying and group matches reopen
        // the main page plus the matching battle centre page; anything else opens only the main
        // page.
        switch (curGameMode)
        {
            case GameBattleType.CHALLENGE:
            case GameBattleType.BATTLE:
                CollegeTaskNode.OpenCollegeTask(CollegeTaskNode.TASKTYPE.CHALLENGINGTASK, GameManager.Instance.brainType);
                break;
            case GameBattleType.COLLEGE:
                CollegeTaskNode.OpenCollegeTask(CollegeTaskNode.TASKTYPE.SCHOOLDELEGATE, BRAIN_TYPE.MEMORY);
                break;
            case GameBattleType.QUALIFY: //返回到选拔界面
                PageManager.Instance.OpenPage<MainPage>();
                BattleCentreNode.OpenBattleCentrePage(GameBattleType.QUALIFY);
                break;
            case GameBattleType.GROUP_MATCHES: //返回到选拔界面
                PageManager.Instance.OpenPage<MainPage>();
                BattleCentreNode.OpenBattleCentrePage(GameBattleType.GROUP_MATCHES);
                break;
            case GameBattleType.NONE:
            default:
                PageManager.Instance.OpenPage<MainPage>();
                break;
        }
    }

    /// <summary>
    /// 关闭所有的游戏结算界面
    /// </summary>
    public void CloseAllGameOverNode()
    {
        NodeManager.CloseNode<GameOverChallengeNode>();
        NodeManager.CloseNode<GameOverCollegeDelegationNode>();
        NodeManager.CloseNode<GameOverBattleNode>();
        NodeManager.CloseNode<GameOverRankingNode>();
        NodeManager.CloseNode<GameOverGroupMatchesNode>();
    }

    /// <summary>
    /// 加载一个游戏
    /// </summary>
    /// <param name="gameid"></param>
    void LoadGame(string gameid)
    {
        JsonData cacheJson = ConfigCache.Instance.GetCacheData("GameConfig");
        if (cacheJson != null)
        {
            // This overload is given a key field name and a flag, and its result is read by field
            // name directly rather than by row index [0].
            JsonData json = MiscUtils.MathJsonByIndex(cacheJson, gameid, "GameID", false);
            if (json != null)
            {
                if (gameCommon == null)
                {
                    // The shared game bundle is loaded once and kept until GameExit unloads it.
                    gameCommon = BundleManager.Instance.GetSpriteBundle("gamecommon","Common");
                }
                // The config row's PageName names the page to open; if the cache or the game id is
                // missing, nothing opens.
                PageManager.Instance.OpenPage(json["PageName"].ToString());
            }
        }
    }
    #endregion

    #region 游戏过程控制
    /// <summary>
    /// 游戏重置
    /// </summary>
    public void GameReset()
    {
        switch (gameBattleType)
        {
            case GameBattleType.CHALLENGE:
                // Challenge replays the same level: isNext is false, so CurGameLevel is not
                // advanced.
                SendGetGameProcess(gameBattleType, GameID, false);
                break; 
            case GameBattleType.QUALIFY:
                // Qualifying leaves the game, telling the server, and then starts matching for a
                // new qualifying battle.
                GameExit(true);
                MatchManager.Instance.MatchBattle(GameBattleType.QUALIFY,0);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 是否进入下一关
    /// </summary>
    static bool isNextPoint = false;
    /// <summary>
    /// 下一关
    /// </summary>
    public void NextPoint()
    {
        // Only challenge mode has a next level; other modes ignore the call.
        if (gameBattleType == GameBattleType.CHALLENGE)
        {
            SendGetGameProcess(gameBattleType, GameID, true);
        }
    }

    /// <summary>
    /// 发送获取游戏过程配置
    /// </summary>
    public void SendGetGameProcessConfig(GameBattleType _battleType, int _gameId)
    {
        // GameID is stored before sending, and GetGameProcessConfig later overwrites it with the
        // server's gameId.
        GameID = _gameId;
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.GET_GAME_PROCESS_CONFIG_C2S,
            getGameProcessConfig_C2S = new GetGameProcessConfig_C2S
            {
                gameId = GameID,
                gameBattleType = _battleType,
            },
        });
    }

    /// <summary>
    /// 发送获取游戏过程配置
    /// </summary>
    public void SendGetGameProcess(GameBattleType _battleType, int _gameId, bool isNext = false)
    {
        // The static flag records whether this request advances a level, so ReceiveGetGameProcess
        // can choose how to react to the reply.
        isNextPoint = isNext;
        GameID = _gameId;
        if (isNextPoint)
        {
            // The level is incremented before the request, so the server is asked for the next
            // level: CurGameLevel 4 sends gameLv 5 and stays 5 afterwards.
            CurGameLevel++;
        }
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.GET_GAME_PROCESS_C2S,
            getGameProcess_C2S = new GetGameProcess_C2S
            {
                gameId = GameID,
                gameLv = CurGameLevel,
                gameBattleType = _battleType,
            },
        });
    }

    /// <summary>
    /// 玩家开始游戏
    /// </summary>
    /// <param name="taskId"></param>
    public void SendTaskPlayGame(int taskId)
    {
        // Starts a college delegation task by id; no state held in this class changes.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.COLLEGE_DELEGATION_START_TASK_C2S,
            collegeDelegationStartTask_C2S = new CollegeDelegationStartTask_C2S
            {
                taskId = taskId
            }
        }, false);
    }

    /// <summary>
    /// 发送游戏准备成功
    /// </summary>
    public void SendLoadGameSuccess(int _gameId)
    {
        // The message carries the current gameBattleType, so that field must still hold the mode
        // of the game that was loaded.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.LOAD_GAME_SUCCESS_C2S,
            loadGameSuccess_C2S = new LoadGameSuccess_C2S
            {
                gameId = _gameId,
                gameBattleType = gameBattleType
            }
        });
    }

    /// <summary>
    /// 服务器发送游戏过程
    /// </summary>
    public void ReceiveGetGameProcess(Msg_S2C msg)
    {
        // The reply's config replaces matchGameConfig and, through SetGameConfig, also GameID.
        SetGameConfig(msg.getGameProcess_S2C.gameConfig);
        HistoryMaxScore = msg.getGameProcess_S2C.historyMaxScore;
        HistoryMaxLv = msg.getGameProcess_S2C.historyMaxLv;
        // A next-level reply in challenge mode restarts the open game page in place. Any other
        // reply, including a replay from GameReset, tells the server this client is ready.
        if (isNextPoint && gameBattleType == GameBattleType.CHALLENGE)
        {
            GamePage.GameReset();
        }
        else
        {
            MessageProcessor.SendMessage(new Msg_C2S
            {
                protoId = ProtoId.SYNC_READY_STATE_C2S,
                syncReadyState_C2S = new SyncReadyState_C2S
                {
                    gameBattleType = gameBattleType,
                    isReady = true
                }
               
            }, false);
        }
    }

    /// <summary>
    /// 获取游戏配置数据
    /// </summary>
    /// <param name="msg"></param>
    void GetGameProcessConfig(Msg_S2C msg)
    {
        // The battle type is stored first because the branch below and ReceiveStartLoadGame read
        // it.
        gameBattleType = msg.GetGameProcessConfig_S2C.gameBattleType;

        SetGameHardConfig(msg.GetGameProcessConfig_S2C.hardLevels);
        HistoryMaxScore = msg.GetGameProcessConfig_S2C.historyMaxScore;
        HistoryMaxLv = msg.GetGameProcessConfig_S2C.historyMaxLv;
        // The current level starts at the player's highest level, so a challenge resumes there and
        // NextPoint counts on from it.
        CurGameLevel = HistoryMaxLv;
        GameID = msg.GetGameProcessConfig_S2C.gameId;
        Power = msg.GetGameProcessConfig_S2C.power;
        // Battle mode opens the battle node for the game; every other mode opens the ready node
        // with the player's power.
        if (gameBattleType == GameBattleType.BATTLE)
        {
            BattleNode.OpenBattleNode(GameID);
        }
        else
        {
            GameReadyNode.Init(gameBattleType, Power);
        }
    }

    /// <summary>
    /// 搜索游戏当前过程和结果
    /// </summary>
    /// <param name="_gameLv"></param>
    /// <returns></returns>
    public string SearchGameHard(List<GameHardLevel> hardLevels, int _gameLv)
    {
        // Same inclusive range search as GetGameLevelScore, but over the server's hard levels. The
        // first entry with minLevel <= level <= maxLevel gives its name: with ranges 1–5 and 6–10,
        // level 6 gives the second name. No match gives null.
        for (int i = 0; i < hardLevels.Count; i++)
        {
            if (_gameLv >= hardLevels[i].minLevel && _gameLv <= hardLevels[i].maxLevel)
            {
                return hardLevels[i].name;
            }
        }
        return null;
    }

    /// <summary>
    /// 开始加载资源
    /// </summary>
    /// <param name="msg"></param>
    void ReceiveStartLoadGame(Msg_S2C msg)
    {
        // Challenge and college load the game chosen by GameID. Matched modes first mark all
        // battle players ready, then load the game named by matchGameConfig, which is set through
        // SetGameConfig. Other types, including NONE, do nothing.
        switch (gameBattleType)
        {
            case GameBattleType.CHALLENGE:
            case GameBattleType.COLLEGE:
                LoadGame(GameID.ToString());
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.GROUP_MATCHES://分组赛
            case GameBattleType.FRIENDS_BATTLE://好友赛
                MatchManager.Instance.AllBattlePlayerReadyOver();
                int gameid = matchGameConfig.GameID;
                LoadGame(gameid.ToString());
                break;
        }
    }
    #endregion
}
