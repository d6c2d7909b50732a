/*
 * A row for one friend or follow on the main friend list. Init keeps the FriendlyInfo and tab
 * type, names the GameObject after the userId, fills the display fields, applies online status and
 * then activates the object. Online status also sets the row's place among its siblings: online
 * rows move to the top and offline rows to the bottom. A long press on the row opens the shared
 * delete panel on FriendNode, but only for ME_FOLLOW or FRIEND entries.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

/// <summary>
/// 主页的模块
/// </summary>
public class FriendItem : MonoBehaviour
{
    /// <summary>
    /// 在线状态
    /// </summary>
    public GameObject online;
    /// <summary>
    /// 昵称
    /// </summary>
    public Text nickNameTxt;
    /// <summary>
    /// 身份
    /// </summary>
    public Text titleTxt;
    /// <summary>
    /// 年龄
    /// </summary>
    public Text ageTxt;
    /// <summary>
    /// 签名
    /// </summary>
    public Text signTxt;
    /// <summary>
    /// 头像
    /// </summary>
    public Image headImg;
    /// <summary>
    /// 性别显示图
    /// </summary>
    public Image sexImg;

    /// <summary>
    /// Kept from Init only so DeleteFriend can choose which confirmation text the delete panel
    /// shows.
    /// </summary>
    private FriendlyTabType friendlyTabType;

    [HideInInspector]
    public FriendlyInfo friendInfo;

    private void Start()
    {
        // Bound to the whole row and to long press, not to a click.
        UGUIEventListener.Get(gameObject, "BtnClick").onLongPress = DeleteFriend;
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="friendInfo">Friend info.</param>
    public void Init(FriendlyInfo friendInfo, FriendlyTabType friendlyTabType)
    {
        this.friendInfo = friendInfo;
        this.friendlyTabType = friendlyTabType;
        // Naming the row after the userId lets a parent find it by user id.
        name = friendInfo.userId;
        RuntimeTool.LoadHeadImage(friendInfo.headImgUrl, headImg);
        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(friendInfo.nick, 13);
        nickNameTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);
        //texts she appellation
        titleTxt.text = RoleNameManager.GetTitleDescribe(friendInfo.appellationId, friendInfo.appellationLv);
        titleTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(titleTxt.preferredWidth, titleTxt.preferredHeight);
        ageTxt.text = friendInfo.age;
        signTxt.text = friendInfo.sign;
        sexImg.sprite = RuntimeTool.GetSexSprite(friendInfo.sex);
        ChangeOnLineStatu(friendInfo.isOnline);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 删除自己添加的好友，这里需要二次弹确认提示框
    /// </summary>
    /// <param name="go">Go.</param>
    private void DeleteFriend(GameObject go)
    {
        // FOLLOW_ME entries are left out, so a long press on someone who only follows you does
        // nothing.
        if (friendInfo.friendlyType == FriendlyType.ME_FOLLOW || friendInfo.friendlyType == FriendlyType.FRIEND)
        {
            // The text id depends on the tab: TAB_FRIEND passes "601000040", and any other tab
            // passes "601000030".
            NodeManager.GetNode<FriendNode>().deleteFriendPnl.Init(friendInfo, friendlyTabType == FriendlyTabType.TAB_FRIEND ? "601000040" : "601000030");
        }
    }

    /// <summary>
    /// 改变上线状态
    /// </summary>
    /// <param name="isOnline">If set to <c>true</c> is online.</param>
    public void ChangeOnLineStatu(bool isOnline)
    {
        online.SetActive(isOnline);
        if (isOnline)
        {
            // Moving to an edge keeps the order of the other rows. Example: with rows [A, B, C], C
            // coming online gives [C, A, B], and A going offline gives [B, C, A].
            transform.SetAsFirstSibling();
        }
        else
        {
            transform.SetAsLastSibling();
        }
    }
}
