/*
 * A process-wide store of the player's friend lists and friend messages, plus the handlers for
 * friend-related server messages. The singleton is created lazily on a new GameObject that
 * survives scene loads. Init must be called once before any handler runs: it creates one inner
 * dictionary per enum value, and the handlers index those dictionaries without checks. Requests go
 * out through MessageProcessor. Replies arrive as Msg_S2C in the handlers, which update the
 * dictionaries first and then call FriendNode's static methods; those methods touch the UI only if
 * the friend node is open. Message changes also refresh the unread tip on MainPage.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class FriendManager : MonoBehaviour
{
    private static FriendManager _instance = null;

    public static FriendManager Instance
    {
        get
        {
            // Creates the instance on first access. The GameObject gets the type name and is kept
            // across scene loads by DontDestroyOnLoad.
            if(_instance == null)
            {
                GameObject go = new GameObject();

                _instance = go.AddComponent<FriendManager>();

                _instance.name = _instance.GetType().ToString();
                //害怕出现父类的get方法分开自己构造没有DontDestroyOnLoad的问题，直接放在一起好了
                DontDestroyOnLoad(go);
            }

            return _instance;
        }
    }

    /// <summary>
    /// 玩家的好友消息
    /// </summary>
    public Dictionary<UserMessageTypeEnum, Dictionary<string, UserMessage>> userMessages = new Dictionary<UserMessageTypeEnum, Dictionary<string, UserMessage>>();
    /// <summary>
    /// 玩家的好友
    /// </summary>
    public Dictionary<FriendlyType, Dictionary<string, FriendlyInfo>> friends = new Dictionary<FriendlyType, Dictionary<string, FriendlyInfo>>();

    /// <summary>
    /// 初始化自己的好友列表信息
    /// </summary>
    public void Init()
    {
        // Enum.GetValues returns an array of the enum type, and casting it to int[] works because
        // the enum's values are int-sized. Adding every defined key up front lets the handlers use
        // the indexer directly. A second call to Init would make Dictionary.Add throw on the
        // existing keys.
        int[] enums = (int[])System.Enum.GetValues(typeof(UserMessageTypeEnum));
        for(int i = 0; i < enums.Length; i++)
        {
            userMessages.Add((UserMessageTypeEnum)enums[i], new Dictionary<string, UserMessage>());
        }

        enums = (int[])System.Enum.GetValues(typeof(FriendlyType));
        for (int i = 0; i < enums.Length; i++)
        {
            friends.Add((FriendlyType)enums[i], new Dictionary<string, FriendlyInfo>());
        }

        BindMsgListener();
    }

    /// <summary>
    /// 绑定消息回调
    /// </summary>
    private void BindMsgListener()
    {
        // Every listener is registered against this manager's GameObject, so each one is tied to
        // the persistent singleton object rather than to any UI.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_FRIENDLY_LIST_S2C, GetFriendList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SEND_USER_MESSAGE_S2C, FriendRequest);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.ADD_FRIEND_S2C, AddFriendResult);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.FIND_FRIEND_S2C, GetFindFriendList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.USER_MESSAGE_LIST_S2C, GetUserMessageList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.FRIEND_ONLINE_REMIND_S2C, ChangeFriendStatu);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.DEL_FRIEND_S2C, ActiveDeleteFriend);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.DEL_USER_MESSAGE_S2C, DeleteMessage);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.USER_REFUSE_PK_S2C, RefusePK);
    }

    /// <summary>
    /// 获取所有的新的好友消息
    /// </summary>
    public void GetAllNewFriendMessages()
    {
        // The reply arrives as USER_MESSAGE_LIST_S2C in GetUserMessageList.
        MessageProcessor.SendMessage(ProtoId.USER_MESSAGE_LIST_C2S,false);
    }

    /// <summary>
    /// 获取自己的好友列表
    /// </summary>
    public void GetFriendList()
    {
        // Asks only for the FRIEND type on the friend tab. The reply handler reads the type and
        // tab back from the reply rather than assuming these values.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.GET_FRIENDLY_LIST_C2S,
            getFriendlyList_C2S = new GetFriendlyList_C2S
            {
                currentPage = 1,//这里参数无意义，只是方便后面复用协议好一点
                limit = 0,
                type = FriendlyType.FRIEND,
                friendlyTabType = FriendlyTabType.TAB_FRIEND
            }
        }, false);
    }

    /// <summary>
    /// 好友根据在线人数排序
    /// </summary>
    /// <returns>The list sort.</returns>
    /// <param name="infos">Infos.</param>
    private List<FriendlyInfo> FriendListSort(List<FriendlyInfo> infos)
    {
        // Online entries are inserted at index 0 and offline ones are appended. Example: [A off, B
        // on, C on, D off] becomes [A], then [B, A], then [C, B, A], then [C, B, A, D]. Online
        // entries end up in reverse input order, and offline entries keep their order.
        List<FriendlyInfo> newSort = new List<FriendlyInfo>();
        for(int i=0;i<infos.Count;i++)
        {
            newSort.Insert(infos[i].isOnline?0:newSort.Count, infos[i]);
        }

        return newSort;
    }

    /// <summary>
    /// 获取在线的好友
    /// </summary>
    public List<FriendlyInfo> GetOnlineFriends()
    {
        // Scans only the FRIEND bucket. The result follows the dictionary's enumeration order, so
        // no sort is applied.
        List<FriendlyInfo> onlyFriends = new List<FriendlyInfo>();
        var friendList = friends[FriendlyType.FRIEND];
        foreach(string key in friendList.Keys)
        {
            if(friendList[key].isOnline)
            {
                onlyFriends.Add(friendList[key]);
            }
        }

        return onlyFriends;
    }

    /// <summary>
    /// 获取在线的关注
    /// </summary>
    public List<FriendlyInfo> GetOnlineMyFollows()
    {
        // The same scan as GetOnlineFriends, but over the ME_FOLLOW bucket.
        List<FriendlyInfo> onlyFriends = new List<FriendlyInfo>();
        var friendList = friends[FriendlyType.ME_FOLLOW];
        foreach (string key in friendList.Keys)
        {
            if (friendList[key].isOnline)
            {
                onlyFriends.Add(friendList[key]);
            }
        }

        return onlyFriends;
    }


    #region S2C消息回调
    /// <summary>
    /// 请求好友列表回调
    /// </summary>
    /// <param name="msg">Message.</param>
    private void GetFriendList(Msg_S2C msg)
    {
        FriendlyType friendlyType = msg.getFriendlyList_S2C.type;
        // The reply replaces the whole bucket for its type, so entries missing from the reply are
        // dropped.
        friends[friendlyType].Clear();

        List<FriendlyInfo> newList = FriendListSort(msg.getFriendlyList_S2C.friendlyInfoList);
        for(int i=0;i<newList.Count;i++)
        {
            FriendlyInfo info = newList[i];
            // A userId that appears twice in one reply would make Add throw.
            friends[friendlyType].Add(info.userId, info);
        }

        // Hands the rebuilt bucket to the UI together with the tab and the page echoed in the
        // reply.
        FriendNode.RefreshTargetFriendList(friends[friendlyType], friendlyType, msg.getFriendlyList_S2C.friendlyTabType, msg.getFriendlyList_S2C.currentPage);
    }

    /// <summary>
    /// 好友相关请求，加好友/踢人，目前是服务端主动推送，之前还有踢人这些
    /// </summary>
    /// <param name="msg">s2c消息</param>
    private void FriendRequest(Msg_S2C msg)
    {
        UserMessageTypeEnum userMessageType = msg.sendUserMessage_S2C.userMessage.userMessageType;
        UserMessage message = msg.sendUserMessage_S2C.userMessage;
        switch (userMessageType)
        {
            // The tip is always shown, but the message is stored and listed only when the sender
            // is not already a friend. A repeated messageId would make Add throw.
            case UserMessageTypeEnum.ADDFRIEND:
                //当有好友添加请求的时候，提示一下玩家
                TipManager.Instance.OpenTip(TipType.SimpleTip, string.Format(MultilingualManager.Instance.GetTextDescribeFromId("601000036"), message.nick));
                //好友列表没有该好友则刷新
                if(!message.isFriend)
                {
                    userMessages[userMessageType].Add(message.messageId, message);
                    FriendNode.AddOneMessage(message);
                    //刷新下主界面是否有未读消息
                    MainPage.ShowNewMessageTip();
                }
                break;
            // PK messages are not stored in userMessages here; the popup is opened directly.
            case UserMessageTypeEnum.PK:
                //直接弹出一个PK窗口，用户自行选择，玩家选择拒绝或者无视则当作拒绝
                FriendPkNode.OpenFriendPkNode(message);
                break;
        }
    }

    /// <summary>
    /// 加好友结果回调
    /// </summary>
    /// <param name="msg">消息.</param>
    private void AddFriendResult(Msg_S2C msg)
    {
        if(msg.addFriend_S2C.isSuccess)
        {
            FriendlyInfo info = msg.addFriend_S2C.friendlyInfo;
            //自己主动关注好友
            if (msg.addFriend_S2C.isInitiative)
            {
                // isInitiative picks the text: this player's own follow gets a plain confirmation,
                // and a follow made by someone else gets a text that includes their nick.
                TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("601000035"));
            }
            else
            {
                TipManager.Instance.OpenTip(TipType.SimpleTip, string.Format(MultilingualManager.Instance.GetTextDescribeFromId("601000036"), info.nick));
            }

            //好友请求结果返回
            //1、消息去除
            //2、添加到好友列表
            //3、根据好友类型判断主动关注和被关注，刷新界面
            if (info.friendlyType == FriendlyType.FRIEND)
            {
                // Becoming FRIEND removes the user from both follow buckets, where Remove on a
                // missing key does nothing, and then adds the user to FRIEND. The Add throws if
                // the user is already there.
                friends[FriendlyType.FOLLOW_ME].Remove(info.userId);
                friends[FriendlyType.ME_FOLLOW].Remove(info.userId);
                friends[FriendlyType.FRIEND].Add(info.userId, info);
                FriendNode.AddOneFriend(msg.addFriend_S2C.friendlyInfo);
            }
            else
            {
                // For any other type, the user is added to the bucket of that type, which must not
                // already hold the userId.
                friends[info.friendlyType].Add(info.userId, info);
                FriendNode.AddOneFriend(msg.addFriend_S2C.friendlyInfo);
            }
        }
        else
        {
            // failReason is used directly as a multilingual text id.
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId(msg.addFriend_S2C.failReason));
        }
    }

    /// <summary>
    /// 搜索好友结果返回
    /// </summary>
    /// <param name="msg">消息.</param>
    private void GetFindFriendList(Msg_S2C msg)
    {
        // Search results are not cached; they are shown only if the friend node is open.
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            FriendSearchPnl friendSearch = friendNode.friendSearchPnl.GetComponent<FriendSearchPnl>();
            friendSearch.Refresh(msg.findFriend_S2C.type, msg.findFriend_S2C.userInfoList);
        }
    }

    /// <summary>
    /// 获取好友消息列表
    /// </summary>
    /// <param name="msg">消息.</param>
    private void GetUserMessageList(Msg_S2C msg)
    {
        UserMessageTypeEnum userMessageTypeEnum = msg.userMessageList_S2C.userMessageTypeEnum;
        List<UserMessage> infos = msg.userMessageList_S2C.userMessageList;
        // Replaces the bucket for the reply's type, so a list for one type leaves the other types
        // untouched.
        userMessages[userMessageTypeEnum].Clear();
        for (int i = 0; i < infos.Count; i++)
        {
            userMessages[userMessageTypeEnum].Add(infos[i].messageId, infos[i]);
        }

        FriendNode.RefreshAllFriendMessage(userMessages[userMessageTypeEnum], userMessageTypeEnum);
        //每次下载都刷新主界面是否有未读消息
        MainPage.ShowNewMessageTip();
    }

    /// <summary>
    /// 改变好友状态
    /// </summary>
    /// <param name="msg">消息.</param>
    private void ChangeFriendStatu(Msg_S2C msg)
    {
        FriendlyType friendlyType = msg.friendOnlineRemind_S2C.friendlyType;
        string targetId = msg.friendOnlineRemind_S2C.userId;
        // Assumes the user is already in the bucket of the reported type; otherwise the indexer
        // throws KeyNotFoundException before the UI is touched.
        FriendlyInfo target = friends[friendlyType][targetId];
        target.isOnline = msg.friendOnlineRemind_S2C.isOnline;
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            // Panels under friendPnlParent are named after the tab enum's integer value, so this
            // Find depends on those child names.
            string index = ((int)msg.friendOnlineRemind_S2C.friendlyTabType).ToString();
            FriendListPnl friendList = friendNode.friendPnlParent.Find(index).GetComponent<FriendListPnl>();
            friendList.ChangeOnlineStatu(target);
        }
    }


    /// <summary>
    /// 删除好友
    /// </summary>
    /// <param name="msg">消息.</param>
    private void ActiveDeleteFriend(Msg_S2C msg)
    {
        // The reply's type is where the user goes: the zero value means removed entirely, and any
        // other value means the user leaves FRIEND for that bucket.
        FriendlyType goToFriendlyType = msg.delFriend_S2C.friendlyType;
        string targetId = msg.delFriend_S2C.friendUserId;
        FriendlyInfo target = null;
        if (goToFriendlyType != default(FriendlyType))//移动到关注端了
        {
            // When the user moves, the user must currently be in FRIEND, or the indexer throws.
            target = friends[FriendlyType.FRIEND][targetId];
            friends[FriendlyType.FRIEND].Remove(target.userId);
            friends[goToFriendlyType].Add(target.userId, target);
        }
        else
        {
            // When the user is removed, FOLLOW_ME is checked before ME_FOLLOW. If the user is in
            // neither, target stays null and nothing else happens.
            if (friends[FriendlyType.FOLLOW_ME].ContainsKey(targetId))
            {
                target = friends[FriendlyType.FOLLOW_ME][targetId];
                friends[FriendlyType.FOLLOW_ME].Remove(target.userId);
            }
            else if (friends[FriendlyType.ME_FOLLOW].ContainsKey(targetId))
            {
                target = friends[FriendlyType.ME_FOLLOW][targetId];
                friends[FriendlyType.ME_FOLLOW].Remove(target.userId);
            }
        }

        if (target != null)
        {
            // Overwrites the type with the destination, which is zero on removal.
            // FriendNode.DeleteOneFriend branches on this value to choose which lists to change.
            target.friendlyType = goToFriendlyType;
            FriendNode.DeleteOneFriend(target);
        }
    }

    /// <summary>
    /// 删除消息
    /// </summary>
    /// <param name="msg">消息.</param>
    private void DeleteMessage(Msg_S2C msg)
    {
        if(msg.delUserMessage_S2C.isSuccess)
        {
            // The ContainsKey check makes a success reply for an id that is not stored a no-op.
            if (userMessages[msg.delUserMessage_S2C.userMessageTypeEnum].ContainsKey(msg.delUserMessage_S2C.messageId))
            {
                UserMessage message = userMessages[msg.delUserMessage_S2C.userMessageTypeEnum][msg.delUserMessage_S2C.messageId];
                DeleteTargetMessage(message);
            }
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("601000045"));
        }
    }

    /// <summary>
    /// PK被拒绝
    /// </summary>
    private void RefusePK(Msg_S2C msg)
    {
        // Inserts the refusing player's nickName into the localized text.
        TipManager.Instance.OpenTip(TipType.SimpleTip, string.Format(MultilingualManager.Instance.GetTextDescribeFromId("601000048"), msg.userRefusePK_S2C.nickName));
    }
    #endregion

    /// <summary>
    /// 删除指定的消息
    /// </summary>
    /// <param name="message">Message.</param>
    public void DeleteTargetMessage(UserMessage message)
    {
        // A null message is ignored. Otherwise the store is updated first, so that FriendNode and
        // MainPage recount from the new state.
        if (message == null) return;
        userMessages[message.userMessageType].Remove(message.messageId);
        FriendNode.DeleteMessage(message);
        MainPage.ShowNewMessageTip();
    }
}
