using UnityEngine;
using UnityEngine.UI;
using protocol;

/// <summary>
/// 搜索界面的模块
/// </summary>
public class FriendFindItem : MonoBehaviour
{
    /// <summary>
    /// 关注其他好友的按钮
    /// </summary>
    public GameObject btnFollow;
    /// <summary>
    /// 在线状态
    /// </summary>
    public GameObject online;
    /// <summary>
    /// 昵称
    /// </summary>
    public Text nickNameTxt;
    /// <summary>
    /// 称号
    /// </summary>
    public Text titleTxt;
    /// <summary>
    /// 年龄
    /// </summary>
    public Text ageTxt;
    /// <summary>
    /// 按钮文本
    /// </summary>
    public Text buttonTxt;
    /// <summary>
    /// 头像
    /// </summary>
    public Image headImg;
    /// <summary>
    /// 性别显示
    /// </summary>
    public Image sexImg;

    private string userId;

    private void Start()
    {
        UGUIEventListener.Get(btnFollow, "BtnClick").onClick = RequestFollow;
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="friendInfo">用户信息</param>
    public void Init(FriendlyInfo friendInfo)
    {
        userId = friendInfo.userId;
        // The follow button is hidden for the player's own entry, so a player cannot follow
        // themselves.
        if (userId == UserInfoModel.Instance.userId)
        {
            btnFollow.SetActive(false);
        }

        FollowResult(friendInfo.isFollow);
        // The GameObject is named by userId so AddOneFriend can find this row with Find(userId).
        name = userId;
        RuntimeTool.LoadHeadImage(friendInfo.headImgUrl, headImg);
        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(friendInfo.nick, 13);
        // The rect is resized to the text's preferred size after setting it, so the width fits the
        // trimmed nickname of up to 13 characters.
        nickNameTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);
        //texts she appellation
        titleTxt.text = RoleNameManager.GetTitleDescribe(friendInfo.appellationId, friendInfo.appellationLv);
        titleTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(titleTxt.preferredWidth, titleTxt.preferredHeight);
        ageTxt.text = friendInfo.age;
        sexImg.sprite = RuntimeTool.GetSexSprite(friendInfo.sex);
        online.SetActive(friendInfo.isOnline);
    }

    /// <summary>
    /// 关注
    /// </summary>
    /// <param name="go">Go.</param>
    private void RequestFollow(GameObject go)
    {
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.ADD_FRIEND_C2S,
            addFriend_C2S = new AddFriend_C2S
            {
                friendUserId = userId
            }
        },false);
    }

    /// <summary>
    /// 请求结果
    /// </summary>
    /// <param name="isSuccess">If set to <c>true</c> is success.</param>
    public void FollowResult(bool isSuccess)
    {
        // Only a true result changes the button. False leaves the existing state, so a reused row
        // is not reset.
        if (isSuccess)
        {
            buttonTxt.text = MultilingualManager.Instance.GetTextDescribeFromId("601000039");
            btnFollow.GetComponent<Button>().interactable = false;
        }
    }
}
