/*
 * The friend screen node. Init shows the new-message badge when the ADDFRIEND or PK bucket in
 * FriendManager is non-empty, asks the server for online counts, and binds the help button and the
 * count reply. The static methods are the entry points FriendManager calls after changing its
 * data. Each one looks up the open FriendNode through NodeManager and does nothing when none is
 * open. Panels are found by child name: friendPnlParent's children are named after the integer
 * value of FriendlyTabType, and each of them has FriendTypeItem children named after the integer
 * value of FriendlyType.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 我的好友界面逻辑
/// </summary>
public class FriendNode : Node
{
    public GameObject btnHelp;

    /// <summary>
    /// The unread badge. Every place that sets it recomputes it from FriendManager's ADDFRIEND and
    /// PK buckets, except AddOneMessage, which turns it on directly.
    /// </summary>
    public GameObject newMessageTip;

    /// <summary>
    /// Children must be named "&lt;tab int&gt;", each holding children "&lt;type int&gt;", for
    /// GetFriendTypeItem, RefreshFriendCount and RefreshTargetFriendList to resolve.
    /// </summary>
    public Transform friendPnlParent;

    public MessageListPnl messageListPnlParent;
    /// <summary>
    /// 添加好友搜索界面
    /// </summary>
    public FriendSearchPnl friendSearchPnl;
    /// <summary>
    /// 删除好友信息
    /// </summary>
    public DeleteFriendPnl deleteFriendPnl;

    public Tab tabMessage;
    public Tab tabFriend;

    public override void Init()
    {
        base.Init();
        // Needs FriendManager.Init to have run, or these indexers throw KeyNotFoundException.
        newMessageTip.SetActive(FriendManager.Instance.userMessages[UserMessageTypeEnum.ADDFRIEND].Count > 0 || FriendManager.Instance.userMessages[UserMessageTypeEnum.PK].Count > 0);
        // The reply is handled by RefreshFriendCount, bound just below.
        MessageProcessor.SendMessage(ProtoId.GET_FRIEND_ONLINE_NUM_C2S, false);
        BindListener();
    }

    /// <summary>
    /// 绑定监听
    /// </summary>
    private void BindListener()
    {
        UGUIEventListener.Get(btnHelp, "BtnClick").onClick = OnHelp;
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GET_FRIEND_ONLINE_NUM_S2C, RefreshFriendCount);
    }

    /// <summary>
    /// 帮助提示
    /// </summary>
    /// <param name="go">对象.</param>
    private void OnHelp(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500003", "601000037");
    }


    #region S2C回调
    /// <summary>
    /// 刷新好友数量
    /// </summary>
    /// <param name="msg">消息.</param>
    private void RefreshFriendCount(Msg_S2C msg)
    {
        var numList = msg.getFriendOnlineNum_S2C.friendOnlineNumList;
        // Only the friend tab's panel is updated. Each count entry goes to the child named after
        // its type's integer value, and an entry with no matching child is skipped.
        string index = ((int)FriendlyTabType.TAB_FRIEND).ToString();
        FriendListPnl friendList = friendPnlParent.Find(index).GetComponent<FriendListPnl>();
        for (int i = 0; i < numList.Count; i++)
        {
            var typeItem = friendList.transform.Find(((int)numList[i].friendlyType).ToString());
            if (typeItem)
            {
                FriendTypeItem item = typeItem.GetComponent<FriendTypeItem>();
                item.RefreshOnlineCount(numList[i].sumNum, numList[i].onlineNum);
            }
        }
    }

    #endregion

    /// <summary>
    /// 刷新好友
    /// </summary>
    public static void RefreshTargetFriendList(System.Collections.Generic.Dictionary<string, FriendlyInfo> friends, FriendlyType friendlyType, FriendlyTabType friendlyTabType, int targetPage = 0)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            string index = ((int)friendlyTabType).ToString();
            FriendListPnl friendList = friendNode.friendPnlParent.Find(index).GetComponent<FriendListPnl>();

            // targetPage defaults to 0 when the caller passes no page.
            friendList.RefreshFriendList(friends, friendlyType, targetPage);
        }
    }

    /// <summary>
    /// 增加一个好友
    /// </summary>
    /// <param name="friendlyInfo">Friend.</param>
    public static void AddOneFriend(FriendlyInfo friendlyInfo)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            //搜索列表存在则更改搜索条
            Transform findItem = friendNode.friendSearchPnl.findResultParent.Find(friendlyInfo.userId);
            // If the user is in the open search results, that row is switched to its followed
            // state.
            if (findItem)
            {
                findItem.GetComponent<FriendFindItem>().FollowResult(true);
            }

            //成为好友了
            if (friendlyInfo.friendlyType == FriendlyType.FRIEND)
            {
                // When the user becomes a friend, their rows are removed from both follow lists on
                // the follow tab and added to the FRIEND list on the friend tab.
                FriendTypeItem follow_ME = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, FriendlyType.ME_FOLLOW);
                follow_ME.DeleteFriendItem(friendlyInfo.userId);
                FriendTypeItem me_follow = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, FriendlyType.FOLLOW_ME);
                me_follow.DeleteFriendItem(friendlyInfo.userId);
                FriendTypeItem friend = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FRIEND, FriendlyType.FRIEND);
                friend.AddFriendItem(friendlyInfo, FriendlyTabType.TAB_FRIEND, int.MaxValue);
            }
            else
            {
                // Otherwise a row is added only to the follow-tab list for the user's own type.
                FriendTypeItem follow = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, friendlyInfo.friendlyType);
                follow.AddFriendItem(friendlyInfo, FriendlyTabType.TAB_FOLLOW, int.MaxValue);
            }
        }
    }

    /// <summary>
    /// 删除一个好友
    /// </summary>
    /// <param name="friendlyInfo">Friend info.</param>
    public static void DeleteOneFriend(FriendlyInfo friendlyInfo)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            // The zero type, as set by FriendManager.ActiveDeleteFriend on full removal, removes
            // the user from both follow lists. Any other type moves the row from FRIEND to that
            // follow list.
            if(friendlyInfo.friendlyType == default(FriendlyType))
            {
                FriendTypeItem follow_ME = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, FriendlyType.ME_FOLLOW);
                follow_ME.DeleteFriendItem(friendlyInfo.userId);
                FriendTypeItem me_follow = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, FriendlyType.FOLLOW_ME);
                me_follow.DeleteFriendItem(friendlyInfo.userId);
            }
            else
            {
                FriendTypeItem friend = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FRIEND, FriendlyType.FRIEND);
                friend.DeleteFriendItem(friendlyInfo.userId);
                FriendTypeItem follow = friendNode.GetFriendTypeItem(FriendlyTabType.TAB_FOLLOW, friendlyInfo.friendlyType);
                follow.AddFriendItem(friendlyInfo, FriendlyTabType.TAB_FOLLOW, int.MaxValue);
            }
        }
    }

    /// <summary>
    /// 获取好友类型的模块
    /// </summary>
    /// <returns>The apply friend tab item.</returns>
    private FriendTypeItem GetFriendTypeItem(FriendlyTabType tabType, FriendlyType friendlyType)
    {
        string index = ((int)tabType).ToString();
        string follow = ((int)friendlyType).ToString();
        // Both Find calls assume the named children exist. A missing child leads to a
        // NullReferenceException rather than a null result.
        FriendTypeItem typeItem = friendPnlParent.Find(index).Find(follow).GetComponent<FriendTypeItem>();
        return typeItem;
    }

    /// <summary>
    /// 刷新全部的好友消息
    /// </summary>
    /// <param name="userMessages">Message list.</param>
    /// <param name="userMessageTypeEnum">User message type.</param>
    public static void RefreshAllFriendMessage(System.Collections.Generic.Dictionary<string, UserMessage> userMessages, UserMessageTypeEnum userMessageTypeEnum)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            friendNode.messageListPnlParent.RefreshMessageList(userMessages, userMessageTypeEnum);
            // The badge is recomputed from FriendManager after the list is redrawn, so it reflects
            // both message types, not only the one refreshed.
            friendNode.newMessageTip.SetActive(FriendManager.Instance.userMessages[UserMessageTypeEnum.ADDFRIEND].Count > 0 || FriendManager.Instance.userMessages[UserMessageTypeEnum.PK].Count > 0);
        }
    }

    /// <summary>
    /// 删除某一个消息
    /// </summary>
    /// <param name="message">User message.</param>
    public static void DeleteMessage(UserMessage message)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            friendNode.messageListPnlParent.DeleteOneMessage(message);
            friendNode.newMessageTip.SetActive(FriendManager.Instance.userMessages[UserMessageTypeEnum.ADDFRIEND].Count > 0 || FriendManager.Instance.userMessages[UserMessageTypeEnum.PK].Count > 0);
        }
    }

    /// <summary>
    /// 添加一条好友消息
    /// </summary>
    /// <param name="message">Message.</param>
    public static void AddOneMessage(UserMessage message)
    {
        FriendNode friendNode = NodeManager.GetNode<FriendNode>();
        if (friendNode)
        {
            friendNode.messageListPnlParent.AddOneMessage(message);
            // Set on directly, since a message has just been added.
            friendNode.newMessageTip.SetActive(true);
        }
    }
}
