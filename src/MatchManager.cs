/*
 * A singleton that sends match sign-up, matchmaking, cancel and ready requests and handles the
 * server's match messages, passing each one to a SingleBattleMatch helper. It acts only when
 * GameManager's shared battle type is one of the types it lists. Init must run before any
 * forwarding call, because it creates the helper and registers the five server message listeners.
 * Outgoing calls set or read GameManager.Instance.gameBattleType and CurMathGameID. The wait-time
 * and match-result handlers replace the shared battle type with the one in the message before
 * choosing a case. The sign-up tip is hidden when a match result or a cancel arrives.
 */
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class MatchManager : MonoBehaviour
{
    //等待匹配完成时间是由服务器发送过来的，
    public int MatchWaitTime;
    //单人对战匹配 管理类
    SingleBattleMatch SingBattleMatchMgr = null;
    /// <summary>
    /// Sprite bundle loaded by Init and read by GetSignUpDisPlay; it stays null until Init runs.
    /// </summary>
    AssetBundle GameDisPlay = null;
    /// <summary>
    /// Game ID of the current matchmaking request. MatchBattle and MathFriendBattle set it,
    /// CancelMatch sends it and then resets it to 0.
    /// </summary>
    public int CurMathGameID = 0;
    private static MatchManager _intance = null;
    public static MatchManager Instance
    {
        get
        {
            // The first access builds a new GameObject that carries this component, and
            // DontDestroyOnLoad keeps it across scene loads. Later accesses return that same
            // instance.
            if (_intance == null)
            {
                var obj = new GameObject();
                _intance = obj.AddComponent<MatchManager>();
                _intance.name = _intance.GetType().ToString();
                DontDestroyOnLoad(obj);
            }
            return _intance;
        }
    }
    void OnDestroy()
    {
        GameDisPlay = null;
        // Clearing the static reference makes the next Instance access build a fresh manager,
        // which needs Init again before it can forward calls.
        _intance = null;
    }
    public void Init()
    {
        // Init must be called before any method that touches SingBattleMatchMgr or GameDisPlay,
        // since both are null until here.
        GameDisPlay = BundleManager.Instance.GetSpriteBundle("SignUpDisPlay", "Common");
        SingBattleMatchMgr = new SingleBattleMatch();

        // Listeners are bound to this manager's gameObject, so they belong to the singleton's
        // lifetime.
        BindMsgEvent();
    }
    void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.CANCEL_GAME_MATCH_S2C, SyncCancelMatch);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GAME_MATCH_RESULT_S2C, GameMatchResult);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GAME_MATCH_WAIT_TIME_S2C, GameMatchWaitTime);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SYNC_READY_STATE_S2C, SyncReadyState);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SIGN_UP_ERROR_S2C, ReceiveSingUpError);
    }
    /// <summary>
    /// 获得指定对战玩家信息
    /// </summary>
    /// <param name="UserID">对战玩家ID</param>
    /// <returns></returns>
    public BattlePlayerInfo GetBattlePlayer(string UserID="")
    {
        BattlePlayerInfo TempData = null;
        // Only these four battle types read from the single-opponent helper. Any other type, such
        // as NONE, returns null. UserID is not used.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                TempData = SingBattleMatchMgr.GetEnemyPalyer();
                break;
        }
        return TempData;
    }
    public Sprite GetSignUpDisPlay(string PicName)
    {
        return BundleManager.Instance.GetSprite(PicName, GameDisPlay);
    }
    /// <summary>
    /// 获取该组的分数情况
    /// </summary>
    /// <param name="group"></param>
    /// <returns></returns>
    public MatchUser[] GetBattlePlayerGroup(int group)
    {
        return null;
    }
    /// <summary>
    /// 移除挑战
    /// </summary>
    /// <param name="userID">userID</param>
    public void RemoveBattlePlayer(string userID = "")
    {
        // For battle types outside these four, nothing is cleared.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                SingBattleMatchMgr.ClearBattlePlayer();
                break;
        }
    }
    public void SignUpBattle(int BattleID)
    {
        // Sets the shared battle type before sending, so the ready and sync forwarders treat the
        // session as a group match until a server message overwrites the type.
        GameManager.Instance.gameBattleType = GameBattleType.GROUP_MATCHES;
        Msg_C2S SendMsg = new Msg_C2S()
        {
            protoId = ProtoId.SIGN_UP_MATCH_C2S,
            signUpMatch_C2S = new SignUpMatch_C2S()
            {
                itemId = BattleID
            }
        };
        MessageProcessor.SendMessage(SendMsg, true);
    }
    public void CancelSignUpBattle(int ItemID)
    {
        SingBattleMatchMgr.CancelMatch(ItemID);
    }
    public void GiveUpBattle()
    {
        SingBattleMatchMgr.GiveUpBattle();
    }
    public void MatchBattle(GameBattleType BattleType, int GameID = 0)
    {
        // Stored for every type, but only BATTLE and QUALIFY send a request. This method does not
        // set GameManager's battle type itself.
        CurMathGameID = GameID;
        switch (BattleType)
        {
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
                SingBattleMatchMgr.MatchBattle(BattleType,CurMathGameID);
                break;
        }
    }
    /// <summary>
    /// 取消匹配
    /// </summary>
    public void CancelMatch()
    {
        // Switches on GameManager's stored type, not the type passed to MatchBattle, so a cancel
        // is sent only while that type is BATTLE or QUALIFY. CurMathGameID is reset to 0 in every
        // case.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
                SingBattleMatchMgr.CancelMatch(CurMathGameID);
                break;
        }
        CurMathGameID = 0;
    }
    /// <summary>
    /// 发起好友对战邀请
    /// </summary>
    /// <param name="GameID">对战游戏ID</param>
    /// <param name="targetUserID">对战目标ID</param>
    /// <param name="_gameGrade">对战游戏等级</param>
    public void MathFriendBattle(int GameID, string targetUserID, int _gameGrade)
    {
        // The type is set just before the switch, so the FRIENDS_BATTLE branch always runs: the
        // invite is sent and the tip is shown.
        GameManager.Instance.gameBattleType = GameBattleType.FRIENDS_BATTLE;
        CurMathGameID = GameID;
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.FRIENDS_BATTLE:
                SingBattleMatchMgr.MatchFriendBattle(GameID, targetUserID, _gameGrade);
                TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("601000047"));
                break;
        }
    }
    /// <summary>
    /// 玩家是否确认对战
    /// </summary>
    /// <param name="_res"></param>
    public void BattleReady(bool _res)
    {
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                SingBattleMatchMgr.BattleReady(_res);
                break;
        }
    }
    public string GetMatchBattleState(MatchStatus status)
    {
        switch (status)
        {
            // DISANBLE and NORMAL share one text. Statuses not listed fall through to an empty
            // string.
            case MatchStatus.DISANBLE:
            case MatchStatus.NORMAL:
                return MultilingualManager.Instance.GetTextDescribeFromId("200200033");
            case MatchStatus.PLAYING:
                return MultilingualManager.Instance.GetTextDescribeFromId("200200034");
            case MatchStatus.READY:
                return MultilingualManager.Instance.GetTextDescribeFromId("200200029");
        }
        return string.Empty;
    }
    #region Bind Net Data
    private void GameMatchWaitTime(Msg_S2C msg)
    {
        // The battle type comes from the server message before the switch, so the server decides
        // the mode. MatchWaitTime is stored only for the four listed types.
        GameManager.Instance.gameBattleType = msg.gameMatchWaitTime_S2C.gameBattleType;
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                MatchWaitTime = msg.gameMatchWaitTime_S2C.seconds;
                SingBattleMatchMgr.GameMatchWaitTime(msg);
                break;
        }
    }
    private void GameMatchResult(Msg_S2C msg)
    {
        // The type from the message replaces the local one. For listed types, the result goes to
        // the helper first and the sign-up tip is hidden afterwards.
        GameManager.Instance.gameBattleType = msg.gameMatchResult_S2C.gameBattleType;
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                SingBattleMatchMgr.GameMatchResult(msg);
                SignUpTipsNode.IsShow(false);
                break;
        }
    }
    private void SyncCancelMatch(Msg_S2C msg)
    {
        // Hides the tip whatever the battle type is, and does not change gameBattleType.
        SignUpTipsNode.IsShow(false);
    }
    void SyncReadyState(Msg_S2C msg)
    {
        // Uses the locally stored battle type, because this handler does not read a type from the
        // message.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                SingBattleMatchMgr.SyncReadyState(msg.syncReadyState_S2C);
                break;
        }
    }
    public void AllBattlePlayerReadyOver()
    {
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.FRIENDS_BATTLE:
                // Takes effect only after the helper has created its ready node, since the helper
                // checks for it.
                SingBattleMatchMgr.AllBattlePlayerReadyOver();
                break;
        }
    }
    private void ReceiveSingUpError(Msg_S2C msg)
    {
        // Every sign-up error shows the same text, and the message contents are not read.
        TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("200200045"));
    }
    #endregion
}
