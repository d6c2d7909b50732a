/*
 * Routes client and server messages. Outgoing requests are stamped with the current token from
 * UserInfoModel.Instance and queued on SocketClient. Incoming Msg_S2C messages go to
 * MessageEventPoolManager, which calls whatever handler is registered for the message's ProtoId.
 * CommonMessageEventBind registers the shared handlers, so it must run before those replies can be
 * handled. Most handlers read the typed sub-message matching their ProtoId and push its values
 * into the UserInfoModel singleton; a few open UI, show tips or send follow-up requests.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 消息处理器
/// </summary>
public class MessageProcessor
{
    #region 二进制发送处理
    /// <summary>
    /// Overwrites any token already set on msg with the current one; isPrevent is passed through to
    /// the queue unchanged.
    /// </summary>
    public static void SendMessage(Msg_C2S msg, bool isPrevent = false)
    {
        msg.token = UserInfoModel.Instance.currentToken;
        SocketClient.Instance.AddSendMessageQueue(msg, isPrevent);
    }

    /// <summary>
    /// For requests with no payload: builds a message that carries only the ProtoId and the token.
    /// </summary>
    public static void SendMessage(ProtoId protoId, bool isPrevent = false)
    {
        SocketClient.Instance.AddSendMessageQueue(new Msg_C2S() { token = UserInfoModel.Instance.currentToken, protoId = protoId }, isPrevent);
    }
    #endregion

    #region 服务器消息解析处理
    /// <summary>
    /// 处理服务器的二进制消息
    /// </summary>
    public static void AnalysisMessage(Msg_S2C msg)
    {
        // Any exception from lookup or from a handler is logged and swallowed, so a failing
        // handler never throws out of AnalysisMessage.
        try
        {
            MessageEventPoolManager.ExecuteTargetListener(msg);
        }
        catch (System.Exception e)
        {
            UIUtils.Log(e.ToString());
        }
    }

    #endregion

    #region 服务器的二进制消息处理方法绑定
    /// <summary>
    /// Each ProtoId is tied to a static handler; REWARD_LIST_S2C goes directly to
    /// CommonRewardNode.ShowRewardPnl rather than to a method of this class.
    /// </summary>
    public static void CommonMessageEventBind()
    {
        //被踢掉线
        MessageEventPoolManager.AddMessageListener(ProtoId.KICK_OFFLINE_S2C, KickOffline);
        //系统错误
        MessageEventPoolManager.AddMessageListener(ProtoId.SYSTEM_ERROR_S2C, SystemErrorHandle);
        //拉取精神力
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_BRAIN_VALUE_S2C, RefreshBrainValue);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_USER_INFO_S2C, RefreshUserData);
        MessageEventPoolManager.AddMessageListener(ProtoId.UPDATE_SIGN_S2C, RefreshSign);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_GOLD_NUM_S2C, RefreshGold);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_DIAMOND_NUM_S2C, RefreshDiamond);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_BADGE_NUM_S2C, RefreshBadge);

        MessageEventPoolManager.AddMessageListener(ProtoId.GET_BATTLE_LEVEL_INFO_S2C, RefreshBattleLevel);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_USER_POWER_S2C, RefreshUserPower);
        MessageEventPoolManager.AddMessageListener(ProtoId.SIGN_INFO_S2C, RefreshSingInfo);
        MessageEventPoolManager.AddMessageListener(ProtoId.REQUEST_SIGN_STATUS_S2C, RefreshSignStatus);
        MessageEventPoolManager.AddMessageListener(ProtoId.REWARD_LIST_S2C, CommonRewardNode.ShowRewardPnl);
        MessageEventPoolManager.AddMessageListener(ProtoId.REQUEST_GAME_DATE_S2C, SynvServerTime);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_OTHER_USER_INFO_S2C, GetOtherUserInfo);
        MessageEventPoolManager.AddMessageListener(ProtoId.SHARE_SUCCESS_S2C, ShareSuccess);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_TRAINING_PROGRAM_S2C, RefreshTrainingProgram);
        MessageEventPoolManager.AddMessageListener(ProtoId.GET_TRAINING_REMINDER_S2C, RefreshTrainingReminder);
    }

    /// <summary>
    /// 拉取体力
    /// </summary>
    private static void RefreshUserPower(Msg_S2C msg)
    {
        GetUserPower_S2C power_S2C = msg.getUserPower_S2C;
        UserInfoModel.Instance.RefreshUserPower(power_S2C.currentPower, power_S2C.upLimit);
        // The server's todayIsReceive flag is stored as isReceived, after the power values are
        // refreshed.
        UserInfoModel.Instance.isReceived = power_S2C.todayIsReceive;
    }

    /// <summary>
    /// 查询七天签到状态
    /// </summary>
    private static void RefreshSignStatus(Msg_S2C msg)
    {
        UserInfoModel.Instance.isSevenDaySign = msg.requestSignStatus_S2C.hasSign;
        UIUtils.Log("签到状态 userinfo;  " + UserInfoModel.Instance.isSevenDaySign + "    服务器回:" + msg.requestSignStatus_S2C.hasSign);

    }

    /// <summary>
    /// 是否首次启动
    /// </summary>
    private static void RefreshSingInfo(Msg_S2C msg)
    {
        UserInfoModel.Instance.isTodayFirstStart = msg.signInfo_S2C.todayFirstStart;
        // Stores the first-start flag before opening MainPage, so MainPage sees the new value;
        // MainPage is opened on every SIGN_INFO_S2C reply.
        PageManager.Instance.OpenPage<MainPage>();
        UIUtils.Log("是否首次启动 userinfo;  " + UserInfoModel.Instance.isTodayFirstStart + "    服务器回:" + msg.signInfo_S2C.todayFirstStart);

    }

    /// <summary>
    /// 踢人下线处理
    /// </summary>
    private static void KickOffline(Msg_S2C msg)
    {
        KickOffline_S2C kick = msg.kickOffline_S2C;
        // The tip's callback runs RuntimeTool.ExitLogin, so confirming the kick alert returns the
        // player to login.
        TipManager.Instance.OpenTip(TipType.AlertTip, kick.reason, 0f, () => RuntimeTool.ExitLogin());
    }

    /// <summary>
    /// 系统事件错误处理
    /// </summary>
    private static void SystemErrorHandle(Msg_S2C msg)
    {
         SystemError_S2C  systemError = msg.systemError_S2C;
        // Looks up ErrorDes in SystemErrorConfig by the code as an int. If that entry is empty,
        // the code's own ToString text is used instead, and either result is passed to the
        // multilingual lookup as a text id.
        string valueByKey = ConfigCache.Instance.GetValueByKey("SystemErrorConfig", "ErrorId", (int)systemError.code, "ErrorDes");
        if (string.IsNullOrEmpty(valueByKey))
        {
            valueByKey = systemError.code.ToString();
        }
        TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId(valueByKey));
    }

    /// <summary>
    /// 刷新精神力
    /// </summary>
    private static void RefreshBrainValue(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshBrainValue(msg.getBrainValue_S2C);
    }

    //刷新用户信息
    private static void RefreshUserData(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshUserData(msg.getUserInfo_S2C.userInfo);
    }


    private static void RefreshSign(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshSign(msg.updateSign_S2C);
    }

    private static void RefreshTrainingProgram(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshTrainingProgram(msg.getTrainingProgram_S2C);
    }

    private static void RefreshTrainingReminder(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshTrainingReminder(msg.getTrainingReminder_S2C);
    }
    private static void RefreshGold(Msg_S2C msg)
    {
        // The count is cast to ulong before it is stored; diamonds below also pass payValue cast
        // to int.
        UserInfoModel.Instance.RefreshGoldNum((ulong)msg.getGoldNum_S2C.num);
    }

    private static void RefreshDiamond(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshDiamondNum((ulong)msg.getDiamondNum_S2C.num, (int)msg.getDiamondNum_S2C.payValue);
    }

    private static void RefreshBadge(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshBadgeNum(msg.getBadgeNum_S2C.num);
    }

    private static void RefreshBattleLevel(Msg_S2C msg)
    {
        UserInfoModel.Instance.RefreshBattleLevel(msg.getBattleLevelInfo_S2C.battleLevel, msg.getBattleLevelInfo_S2C.battleLevelNum);
    }

    private static void GetOtherUserInfo(Msg_S2C msg)
    {
        // A separate UserInfoModel is used here, so another player's data never overwrites the
        // local player's Instance.
        UserInfoModel u = new UserInfoModel();
        u.RefreshUserData(msg.getOtherUserInfo_S2C.userInfo);
        UserInfoNode node = NodeManager.OpenNode<UserInfoNode>();
        // The Unity bool check skips the refresh if OpenNode returned no node, and the received
        // data is then dropped.
        if (node)
        {
            node.RefreshUserInfo(u);
            node.IsOtherUserPage(u.userId);
        }
    }

    private static void SynvServerTime(Msg_S2C msg)
    {
        // The server time is applied only while the current page is a GamePageBase; otherwise the
        // reply is ignored.
        GamePageBase page = PageManager.Instance.CurrentPage as GamePageBase;
        if (page)
        {
            page.gameCountDown.SetCurrentPlayTime(msg.requestGameDate_S2C.time);
            if (msg.requestGameDate_S2C.isGameOver)
            {
                // On game over, settlement is requested for GameManager's current gameRecordId;
                // SendMessage adds the token.
                MessageProcessor.SendMessage(new Msg_C2S() { protoId = ProtoId.REQUEST_GAME_SETTLE_BY_ID_C2S, requestGameSettleById_C2S = new RequestGameSettleById_C2S() { gameRecordId = GameManager.Instance.gameRecordId } });
            }
        }
    }

    private static void ShareSuccess(Msg_S2C msg)
    {
        ShareSuccess_S2C ss = msg.shareSuccess_S2C;

        // A successful share is answered with a COLLEGE_TASK_CONSUMPTION_C2S request that carries
        // no payload.
        MessageProcessor.SendMessage(ProtoId.COLLEGE_TASK_CONSUMPTION_C2S);
    }
    #endregion
}
