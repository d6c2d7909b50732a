/*
 * Collects free-text feedback and a contact string, checks them, and sends them with the current
 * user id as a FEEDBACK_C2S message. The server's FEEDBACK_S2C reply is then shown as a tip. Start
 * registers the reply listener on this object, binds both buttons and plays the opening animation.
 * Closing empties both fields only after the reverse animation ends, then reactivates the object
 * holding setBtns. Format checks for phone numbers and email addresses sit alongside.
 */
using protocol;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 0108

[XLua.Hotfix]
public class FeedBackWindow : MonoBehaviour
{
    public SetButtons setBtns;
    public Button backBtn;
    public Button confirmBtn;
    public InputField options;
    public InputField contact;
    public CommonAnimation CommonAnimation;

    void Start()
    {
        BindMsgEvent();
        BackBtnClick();
        ConfirmBtnClick();
        // Clearing the end action keeps one set earlier, such as the one CloseClick installs, from
        // running when the opening finishes.
        if (CommonAnimation) {
            CommonAnimation.isFoward = true;
            CommonAnimation.scaleEndAction = null;
            CommonAnimation.Play();
        }
    }

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.FEEDBACK_S2C, ShowFeedBackData);
    }

    private void ConfirmBtnClick()
    {
        UGUIEventListener.Get(confirmBtn.gameObject, "SendMail").onClick += (go) =>
        {
            // Checks run in order and stop at the first failure. Flagged content returns with no
            // message, text under 5 characters (for example "abcd") shows a tip, and an empty
            // contact shows another. Only when all pass is the message sent and the panel closed.
            if (RuntimeTool.IsIllicitContent(options.text)) {
                return;
            }
            if (options.text.Length < 5) {
                TipManager.Instance.OpenTip(TipType.SimpleTip,
                    MultilingualManager.Instance.GetTextDescribeFromId("450600024"), 0, null, null);
                return;
            }
            if (contact.text.Length > 0) {
                // The message is built from the fields before CloseClick, whose end action empties
                // them only after the animation.
                FeedBackSendMessage();
                CloseClick();
            }
            else {
                TipManager.Instance.OpenTip(TipType.SimpleTip,
                    MultilingualManager.Instance.GetTextDescribeFromId("450600026"), 0, null, null);
            }
        };
    }

    private void BackBtnClick()
    {
        UGUIEventListener.Get(backBtn.gameObject, "BtnClick").onClick += (go) =>
        {
            CloseClick();
        };
    }

    private void CloseClick()
    {
        if (CommonAnimation) {
            CommonAnimation.isFoward = false;
            CommonAnimation.scaleEndAction = () =>
            {
                options.text = string.Empty;
                contact.text = string.Empty;
                gameObject.SetActive(false);
                setBtns.GetComponent<SetButtons>().gameObject.SetActive(true);
            };
            CommonAnimation.Play();
        }
    }

    public void FeedBackSendMessage()
    {
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.FEEDBACK_C2S,
            feedback_C2S = new Feedback_C2S
            {
                userId = UserInfoModel.Instance.userId,
                feedbackContent = options.text,
                contactInfo = contact.text
            },
        });
    }

    /// <summary>
    /// 电话格式验证
    /// </summary>
    /// <param name="telNum">传入的字符串</param>
    public bool IsRightTelNum(string telNum)
    {
        // Null or empty input returns false before any pattern is built.
        if (string.IsNullOrEmpty(telNum)) {
            return false;
        }
        // The three patterns each begin with 1 followed by restricted digits, and a match on any
        // one returns true. For example, "13912345678" matches this first one: 1, then 3, then 9,
        // then eight digits.
        string cm = @"^1[3578][01379]\d{8}$";
        Regex reCM = new Regex(cm);
        string cu = @"^(1[012345678]\d{8}|1[345678][012356789]\d{8})$";
        Regex reCU = new Regex(cu);
        string ct = @"^1[34578][01256]\d{8}";
        Regex reCT = new Regex(ct);
        if (reCT.IsMatch(telNum) || reCU.IsMatch(telNum) || reCM.IsMatch(telNum)) {
            return true;
        }

        return false;

    }

    /// <summary>
    /// 邮箱格式验证
    /// </summary>
    private bool IsEmail(string emailStr)
    {
        // The address needs a local part of word characters, dots and hyphens, then an @. After
        // that comes a bracketed numeric prefix or dotted labels, ending in 2 to 4 letters or 1 to
        // 3 digits.
        return Regex.IsMatch(emailStr, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
    }


    public void ShowFeedBackData(Msg_S2C msg)
    {
        // Picks between two localized texts by the reply's isSuccess flag.
        TipManager.Instance.OpenTip(TipType.SimpleTip,
            msg.feedback_S2C.isSuccess
                ? MultilingualManager.Instance.GetTextDescribeFromId("450600018")
                : MultilingualManager.Instance.GetTextDescribeFromId("450600019"), 0, null, null);
    }
}
