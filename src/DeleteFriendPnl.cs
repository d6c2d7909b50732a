/*
 * Confirmation panel for removing a friend. Init stores the friend info, fills in the avatar,
 * nickname, title, age and sex, sets the panel title from a text id and shows the panel. The
 * confirm button sends a DEL_FRIEND_C2S request with the stored user id and hides the panel.
 * Cancel only hides it. Init has to run before confirm is clicked, because the confirm handler
 * reads friendlyInfo.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using protocol;

public class DeleteFriendPnl : MonoBehaviour
{
    public GameObject btnSure;
    public GameObject btnCancel;
    public Text pnlTitleTxt;
    public Text nickNameTxt;
    public Text titleTxt;
    public Text ageTxt;
    public Image headImg;
    public Image sexImg;

    /// <summary>
    /// Set by Init and read only by the confirm handler.
    /// </summary>
    FriendlyInfo friendlyInfo;

    // Use this for initialization
    void Start()
    {
        UGUIEventListener.Get(btnSure, "BtnClick").onClick = (GameObject a) =>
        {
            var msg = new Msg_C2S();
            msg.protoId = ProtoId.DEL_FRIEND_C2S;
            msg.delFriend_C2S = new DelFriend_C2S();
            msg.delFriend_C2S.friendUserId = friendlyInfo.userId;
            // The panel is hidden right after sending, without waiting for any server reply.
            MessageProcessor.SendMessage(msg, true);

            gameObject.SetActive(false);
        };

        UGUIEventListener.Get(btnCancel, "BtnClick").onClick = (GameObject a) =>
        {
            gameObject.SetActive(false);
        };
    }

    public void Init(FriendlyInfo info, string pnlTitleId)
    {
        friendlyInfo = info;

        RuntimeTool.LoadHeadImage(info.headImgUrl, headImg, null);

        nickNameTxt.text = RuntimeTool.ReduceNickNameToLength(info.nick, 13);
        // The rect is resized after the text is assigned, because preferredWidth and
        // preferredHeight reflect the current text.
        nickNameTxt.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(nickNameTxt.preferredWidth, nickNameTxt.preferredHeight);
        titleTxt.text = RoleNameManager.GetTitleDescribe(info.appellationId, info.appellationLv);
        titleTxt.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(titleTxt.preferredWidth, titleTxt.preferredHeight);
        ageTxt.text = info.age;
        sexImg.sprite = RuntimeTool.GetSexSprite(info.sex);

        pnlTitleTxt.text = MultilingualManager.Instance.GetTextDescribeFromId(pnlTitleId);

        gameObject.SetActive(true);
    }
}
