/*
 * Holds the single opponent of a match and sends matchmaking, cancel, ready, give-up and
 * friend-invite requests to the server. GameMatchWaitTime opens the waiting tip node.
 * GameMatchResult stores the opponent, loads their head image, then opens the ready node and
 * closes the tip. SyncReadyState and AllBattlePlayerReadyOver update the ready UI only once that
 * node exists. Cancel and give-up set GameManager's battle type to NONE right after sending.
 */
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class SingleBattleMatch
{
    /// <summary>
    /// The only opponent. AddBattlePlayer replaces it and ClearBattlePlayer sets it to null.
    /// </summary>
    BattlePlayerInfo EnemyPlayer = null;
    /// <summary>
    /// Set when the wait-time message arrives and closed once the opponent's head image has loaded.
    /// </summary>
    BattleMatchTipsNode TipsNode;
    //战斗准备节点
    GameReadyNode ReadyNode;
    public BattlePlayerInfo GetEnemyPalyer() 
    {
        return EnemyPlayer;
    }
    /// <summary>
    /// 获取对战玩家信息
    /// </summary>
    /// <param name="_userId"></param>
    /// <returns></returns>
    public BattlePlayerInfo GetBattlePalyer(string _userId)
    {
        // Matches only the stored opponent. Any other user ID returns null, so SyncReadyState
        // ignores ready updates for that user.
        if (EnemyPlayer != null && _userId == EnemyPlayer.User.userId)
        {
            return EnemyPlayer;
        }
        return null;
    }
    public void ClearBattlePlayer()
    {
        EnemyPlayer = null;
    }
    public void SyncReadyState(SyncReadyState_S2C syncReadyStateData)
    {
        BattlePlayerInfo batPlayer = GetBattlePalyer(syncReadyStateData.userId);
        if (batPlayer != null)
        {
            batPlayer.User.isReady = syncReadyStateData.isReady;
            //已经初始化UI则调用
            if (ReadyNode != null)
            {
                // Updates the ready data even before the UI exists, so a ready node created later
                // can read isReady from the player info.
                ReadyNode.battlePnl.SetPlayerReady(syncReadyStateData.userId, syncReadyStateData.isReady);
            }
        }
    }
    /// <summary>
    /// 添加对战玩家
    /// </summary>
    /// <param name="matchUser"></param>
    private BattlePlayerInfo AddBattlePlayer(MatchUser matchUser)
    {
        // A duplicate add only logs, and the earlier opponent is replaced.
        if (EnemyPlayer != null)
        {
            UIUtils.Log("重复添加对战玩家");
        }
        EnemyPlayer = new BattlePlayerInfo(matchUser);
        return EnemyPlayer;
    }
    /// <summary>
    /// 请求对战匹配
    /// </summary>
    /// <param name="BattleType"></param>
    public void MatchBattle(GameBattleType BattleType,int gameID=0)
    {
        Msg_C2S SendMsg = new Msg_C2S()
        {
            protoId = ProtoId.GAME_MATCH_C2S,
            gameMatch_C2S = new GameMatch_C2S()
            {
                gameBattleType = BattleType,
                gameId = gameID
            }
        };
        MessageProcessor.SendMessage(SendMsg, true);
    }
    /// <summary>
    /// 取消游戏对战匹配
    /// </summary>
    public void CancelMatch(int gameID=0)
    {
        Msg_C2S SendMsg = new Msg_C2S()
        {
            protoId = ProtoId.CANCEL_GAME_MATCH_C2S,
            cancelGameMatch_C2S = new CancelGameMatch_C2S()
            {
                gameBattleType = GameManager.Instance.gameBattleType,
                gameId= gameID
            }
        };
        MessageProcessor.SendMessage(SendMsg, false);
        // Reset right after sending, without waiting for a server reply.
        GameManager.Instance.gameBattleType = GameBattleType.NONE;
    }
    /// <summary>
    /// 已经达到server的ready瞬间，MARK：UI也要显示
    /// </summary>
    /// <param name="_res"></param>
    public void BattleReady(bool _res)
    {
        Msg_C2S SendMsg = new Msg_C2S()
        {
            protoId = ProtoId.SYNC_READY_STATE_C2S,
            syncReadyState_C2S = new SyncReadyState_C2S()
            {
                gameBattleType = GameManager.Instance.gameBattleType,
                isReady = _res
            }
        };
        MessageProcessor.SendMessage(SendMsg, false);
    }
    /// <summary>
    /// 游戏匹配中客户端接收服务器推送的匹配等待时间(匹配所需时间),
    /// 打开等待匹配界面
    /// </summary>
    /// <param name="msg"></param>
    public void GameMatchWaitTime(Msg_S2C msg)
    {
        // Each wait-time message opens a node and replaces the reference held earlier.
        TipsNode = NodeManager.OpenFloatNode<BattleMatchTipsNode>();
    }
    /// <summary>
    /// 游戏匹配结果通知
    /// </summary>
    /// <param name="msg"></param>
    public void GameMatchResult(Msg_S2C msg)
    {
        // The opponent, ready time and game config are stored at once. Power and the ready node
        // are set only inside the image callback below.
        BattlePlayerInfo Enemy = AddBattlePlayer(msg.gameMatchResult_S2C.matchUser);
        BattleInfoPnl.ReadyTime = msg.gameMatchResult_S2C.readyTime;
        GameManager.Instance.SetGameConfig(msg.gameMatchResult_S2C.gameConfig);
        // ReadyNode is created inside this callback, so until the head image callback runs,
        // SyncReadyState and AllBattlePlayerReadyOver skip UI updates.
        RuntimeTool.LoadHeadImage(Enemy.User.headUrl,(s) =>
        {
            Enemy.Head = s;
            GameManager.Instance.Power = msg.gameMatchResult_S2C.power;
            ReadyNode = GameReadyNode.Init(GameManager.Instance.gameBattleType, msg.gameMatchResult_S2C.power);
            if (TipsNode != null)
            {
                TipsNode.Close(true);
            }
        });
    }
    public void GiveUpBattle()
    {
        // Sends the protocol ID alone, with no body, then clears the shared battle type.
        MessageProcessor.SendMessage(ProtoId.SHUT_DOWN_MATCHES_C2S, false);
        GameManager.Instance.gameBattleType = GameBattleType.NONE;
    }
    public void AllBattlePlayerReadyOver()
    {
        if (ReadyNode != null)
        {
            ReadyNode.battlePnl.AllBattlePlayerReadyOver();
        }
    }
    /// <summary>
    /// 发起好友对战邀请
    /// </summary>
    /// <param name="_gameID">对战游戏ID</param>
    /// <param name="_targetUserID">对战目标ID</param>
    /// <param name="_gameGrade">对战游戏等级</param>
    public void MatchFriendBattle(int _gameID, string _targetUserID, int _gameGrade)
    {
        // Unlike MatchBattle, this request carries no battle type; it carries the target user,
        // game ID and grade.
        Msg_C2S SendMsg = new Msg_C2S()
        {
            protoId = ProtoId.LAUNCH_FRIEND_PK_C2S,
            launchFriendPK_C2S = new LaunchFriendPK_C2S()
            {
                pkUserId = _targetUserID,
                gameId = _gameID,
                gameGrade = _gameGrade
            }
        };
        MessageProcessor.SendMessage(SendMsg, false);
    }
}
