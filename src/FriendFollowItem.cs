/*
 * A row for one incoming user message in the friend message list. Init keeps the UserMessage,
 * names the GameObject after its messageId, and fills avatar, nickname, title, age and sex sprite,
 * sizing the two text rects to their preferred size. The agree button sends an ADD_FRIEND request
 * for the sender's userId, whose reply is handled by FriendManager.AddFriendResult. The cancel
 * button opens a choose tip, and only its confirm callback asks the server to delete the message.
 * The row itself is removed only when FriendManager handles the DEL_USER_MESSAGE reply. Both
 * handlers read the stored message, so Init must run before either button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

public class FriendFollowItem : MonoBehaviour
{
    /// <summary>
    /// 确认关注
    /// </summary>
    public GameObject btnAgree;
    /// <summary>
    /// 删除消息
    /// </summary>
    public GameObject btnCancel;

    /// <summary>
    /// 未读标签
    /// </summary>
    public GameObject online;
    /// <summary>
    /// 是否已经关注
    /// </summary>
    public GameObject isFriend;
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
    /// 头像
    /// </summary>
    public Image headImg;
    /// <summary>
    /// 性别显示图
    /// </summary>
    public Image sexImg;

    /// <summary>
    /// Set by Init and read by both button handlers; it supplies the sender userId for following
    /// and the type and id for deletion.
    /// </summary>
    private UserMessage userMessage;

    void Start()
    {
        UGUIEventListener.Get(btnAgree, "BtnClick").onClick = RequestFollow;
        UGUIEventListener.Get(btnCancel, "BtnClick").onClick = DeleteMessage;
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    /// <param name="message">用户消息</param>
    public void Init(UserMessage message)
    {
        userMessage = message;
        // Naming the row after messageId gives its parent a key to find this row by name.
        name = message.messageId;
        isFriend.SetActive(message.isFriend);
        RuntimeTool.LoadHeadImage(message.headImgUrl, headImg);
        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(message.nick, 13);
        // Sizes the rect to the text's preferred width and height, so the box fits the nickname
        // after it is cut to the length of 13 passed above.
        nickNameTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);
        //texts she appellation
        titleTxt.text = RoleNameManager.GetTitleDescribe(message.appellationId, message.appellationLv);
        titleTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(titleTxt.preferredWidth, titleTxt.preferredHeight);
        ageTxt.text = message.age;
        sexImg.sprite = RuntimeTool.GetSexSprite(message.sex);
    }

    /// <summary>
    /// 关注
    /// </summary>
    /// <param name="go">Go.</param>
    private void RequestFollow(GameObject go)
    {
        // The target is the sender's userId, not the messageId; accepting does not delete the
        // message here.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.ADD_FRIEND_C2S,
            addFriend_C2S = new AddFriend_C2S
            {
                friendUserId = userMessage.userId
            }
        }, false);
    }

    /// <summary>
    /// 删除消息
    /// </summary>
    /// <param name="go">Go.</param>
    private void DeleteMessage(GameObject go)
    {
        //传入回调方法
        TipManager.Instance.OpenTip(TipType.ChooseTip, MultilingualManager.Instance.GetTextDescribeFromId("601000016"), 0f, () =>
        {
            // Runs only if the choose tip invokes its callback. Both type and id are sent because
            // FriendManager stores messages by type first, then by messageId.
            MessageProcessor.SendMessage(new Msg_C2S
            {
                protoId = ProtoId.DEL_USER_MESSAGE_C2S,
                delUserMessage_C2S = new DelUserMessage_C2S
                {
                    userMessageTypeEnum = userMessage.userMessageType,
                    messageId = userMessage.messageId
                }
            }, false);
        });
    }
}
