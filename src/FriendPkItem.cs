using UnityEngine;
using UnityEngine.UI;
using protocol;

/// <summary>
/// One incoming challenge request row; it removes itself once the player answers or ignores it.
/// </summary>
public class FriendPkItem : MonoBehaviour {

    public GameObject btnAgree;
    public GameObject btnCancel;
    public GameObject btnIgnore;

    public GameObject isFriend;
    public Text nickNameTxt;
    public Text titleTxt;
    public Text ageTxt;
    public Text gameNameTxt;
    public Text gameDifficultTxt;
    public Image headImg;
    public Image sexImg;
    public Image gameImg;

    private UserMessage userMessage;

    private void Start()
    {
        UGUIEventListener.Get(btnAgree, "BtnClick").onClick = (go) =>
        {
            ResponsePk(true);
        };

        UGUIEventListener.Get(btnCancel, "BtnClick").onClick = (go) =>
        {
            ResponsePk(false);
        };

        UGUIEventListener.Get(btnIgnore, "BtnClick").onClick = IgnoreMessage;
    }

    public void Init(UserMessage message)
    {
        userMessage = message;
        // The GameObject is named after the message id so MessageTypeItem.DeleteOneMessage can
        // find this row with Transform.Find.
        name = message.messageId;

        isFriend.SetActive(message.isFriend);
        RuntimeTool.LoadHeadImage(message.headImgUrl, headImg);
        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(message.nick);
        // Resizes the rect to the text's preferred size after the text is set, so the rect fits
        // the shortened nickname.
        nickNameTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);

        titleTxt.text = RoleNameManager.GetTitleDescribe(message.appellationId, message.appellationLv);
        titleTxt.GetComponent<RectTransform>().sizeDelta = new Vector2(titleTxt.preferredWidth, titleTxt.preferredHeight);

        ageTxt.text = message.age;
        sexImg.sprite = RuntimeTool.GetSexSprite(message.sex);

        gameNameTxt.text = GameManager.Instance.GetGameName(message.pkGameId.ToString());
        gameDifficultTxt.text = message.gameDifficult;
        gameImg.sprite = GameManager.Instance.GetGameDisPlay(message.pkGameId.ToString());
    }

    /// <summary>
    /// Sends the accept or decline answer for the stored request, then destroys the row; Init must
    /// have run first or userMessage is null.
    /// </summary>
    private void ResponsePk(bool agree)
    {
        MessageProcessor.SendMessage(new Msg_C2S() 
            {
                protoId = ProtoId.USER_OPERATE_PK_MESSAGE_C2S,
                userOperatePKMessage_C2S = new UserOperatePKMessage_C2S()
                {
                    gameGrade = userMessage.gameGrade,
                    gameId = userMessage.pkGameId,
                    pkUserId = userMessage.userId,
                    isAccept = agree
                }
            }, agree);
        Destroy(gameObject);
    }

    /// <summary>
    /// Ignoring sends nothing to the server; it only drops the message from FriendManager and
    /// destroys the row.
    /// </summary>
    private void IgnoreMessage(GameObject go)
    {
        FriendManager.Instance.DeleteTargetMessage(userMessage);
        Destroy(gameObject);
    }
}
