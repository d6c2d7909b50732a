/*
 * Drives a phone form with phone, password and verification-code fields, used either to register
 * or to reset a password depending on status. Awake wires the button and field listeners and makes
 * the countdown timer's end restore the get-code button; Start then syncs the clear buttons, the
 * button labels and which confirm button shows. Getting a code checks the number and posts it,
 * while confirming posts the number and code. A successful reply stores the returned codeToken on
 * UserInfoModel and then either hands a register form to the current LoginPage or posts a password
 * reset from LoginByPhoneWin.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class PhoneRegistPanl : MonoBehaviour
{
    #region 成员变量

    public PhoneRegisterNode PhoneRegisterNode;
    public LoginByPhoneWin LoginByPhoneWin;
    public GameObject clearPhoneBtn;
    public GameObject clearPasswordBtn;
    public GameObject btnGetVerCode;
    public GameObject closeBtn;
    public GameObject yesBtn;
    public GameObject noBtn;
    public InputField inputPhone;
    public InputField inputPass;
    public InputField inputVerificationCode;
    public Timer countdownTimer;
    public Toggle toggle;
    /// <summary>
    /// Chooses between the register and reset flows; nothing in this class assigns it, and Start
    /// reads it once for the labels, so it has to be set before Start and again before a reply
    /// reaches GetCodeToken.
    /// </summary>
    [HideInInspector] public Status status;
    public Text titleText;
    #endregion

    #region 系统函数

    private void Awake()
    {
        BtnClick();
        // When the countdown ends, the timer is hidden and the get-code button comes back.
        countdownTimer.endAction = () => { SetCountdownActiveState(false); };
        // Child 0 starts hidden, matching what ToggleClick sets for an unchecked toggle; child 1
        // is left as authored.
        toggle.transform.GetChild(0).gameObject.SetActive(false);
    }

    private void Start()
    {
        SetCountdownActiveState(false);
        JudgeClearBtnStatus();
        JudgeBtnStatus();
        JudgeLoginBtnStatus();
    }

    #endregion

    #region 内部函数

    /// <summary>
    /// Both buttons get the same label, so whichever one JudgeLoginBtnStatus shows reads the same;
    /// a status outside the two cases leaves the labels untouched.
    /// </summary>
    private void JudgeBtnStatus()
    {
        string yesEnsure = MultilingualManager.Instance.GetTextDescribeFromId("100200001");
        string registerEnsure =
            MultilingualManager.Instance.GetTextDescribeFromId("450500001");
        switch (status)
        {
            case Status.phoneRegister:
                yesBtn.GetComponentInChildren<Text>().text = yesEnsure;
                noBtn.GetComponentInChildren<Text>().text = yesEnsure;
                break;
            case Status.callBack:
                yesBtn.GetComponentInChildren<Text>().text = registerEnsure;
                noBtn.GetComponentInChildren<Text>().text = registerEnsure;
                break;
        }
    }

    private void BtnClick()
    {
        UGUIEventListener.Get(yesBtn).onClick = go => { VerificationRegisterCode(); };
        UGUIEventListener.Get(closeBtn).onClick = CloseBtnClick;
        UGUIEventListener.Get(btnGetVerCode).onClick = SendVerCodeClick;
        UGUIEventListener.Get(clearPhoneBtn).onClick = go => { inputPhone.text = string.Empty; };
        UGUIEventListener.Get(clearPasswordBtn).onClick = go => { inputPass.text = string.Empty; };
        // Each field edit rechecks the clear buttons, and that check ends by rechecking which
        // confirm button shows.
        inputPhone.onValueChanged.AddListener(arg0 => { JudgeClearBtnStatus(); });
        inputPass.onValueChanged.AddListener(arg0 => { JudgeClearBtnStatus(); });
        // The code field has no clear button, but edits to it still have to reach
        // JudgeLoginBtnStatus.
        inputVerificationCode.onValueChanged.AddListener(arg0 => { JudgeClearBtnStatus(); });
        toggle.onValueChanged.AddListener(ToggleClick);
    }

    private void CloseBtnClick(GameObject go)
    {
        // The panel is hidden and the node closed before the fields are emptied, so the next open
        // starts blank.
        gameObject.SetActive(false);
        PhoneRegisterNode.Close();
        inputPass.text = string.Empty;
        inputPhone.text = string.Empty;
        inputVerificationCode.text = string.Empty;
    }

    private void JudgeLoginBtnStatus()
    {
        // yesBtn shows only when all three fields hold text; any empty field swaps in noBtn.
        if (string.IsNullOrEmpty(inputPass.text) || string.IsNullOrEmpty(inputPhone.text) ||
            string.IsNullOrEmpty(inputVerificationCode.text))
        {
            noBtn.SetActive(true);
            yesBtn.SetActive(false);
        }
        else
        {
            noBtn.SetActive(false);
            yesBtn.SetActive(true);
        }
    }

    private void JudgeClearBtnStatus()
    {
        if (string.IsNullOrEmpty(inputPass.text))
        {
            clearPasswordBtn.SetActive(false);
        }
        else
        {
            clearPasswordBtn.SetActive(true);
        }

        if (string.IsNullOrEmpty(inputPhone.text))
        {
            clearPhoneBtn.SetActive(false);
        }
        else
        {
            clearPhoneBtn.SetActive(true);
        }

        JudgeLoginBtnStatus();
    }

    private void ToggleClick(bool isShow)
    {
        // Checked shows child 0 and plain text, unchecked shows child 1 and masked text; the
        // password field is then focused again.
        toggle.transform.GetChild(0).gameObject.SetActive(isShow);
        toggle.transform.GetChild(1).gameObject.SetActive(!isShow);
        inputPass.contentType = isShow ? InputField.ContentType.Standard : InputField.ContentType.Password;
        inputPass.Select();
    }

    private void SendVerCodeClick(GameObject go)
    {
        var isRightTelNum = PhoneRegisterNode.IsRightTelNum(inputPhone.text);
        // Both checks must pass: a 10-character entry is rejected by the length test whatever
        // IsRightTelNum returns.
        if (inputPhone.text.Length != 11 || !isRightTelNum)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip,
                MultilingualManager.Instance.GetTextDescribeFromId("100200017"));
            return;
        }

        // The get-code button is hidden before the request goes out and stays hidden until the
        // timer's end action restores it.
        SetCountdownActiveState(true);
        SendCode();
    }

    private void SetCountdownActiveState(bool isActivity)
    {
        // The timer's parent is toggled, so the timer shows together with whatever surrounds it.
        countdownTimer.transform.parent.gameObject.SetActive(isActivity);
        btnGetVerCode.SetActive(!isActivity);
    }

    private void SendCode()
    {
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("mobile", inputPhone.text);
        StartCoroutine(HttpSendCodeUrl(wwwf));
    }


    private System.Collections.IEnumerator HttpSendCodeUrl(WWWForm wwwf, bool isAutoLogin = false)
    {
        WWW www = new WWW(NetWorkConfigUtils.HttpSendCodeUrl, wwwf);
        // The coroutine resumes when the request finishes; an empty error string means the reply
        // text can be parsed.
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            GetCodeFeedBack(www.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip,
                MultilingualManager.Instance.GetTextDescribeFromId("100100044"));
            UIUtils.Log(www.error);
            // On failure the panel hides itself, unlike the reset request, which only shows a tip.
            gameObject.SetActive(false);
        }
    }

    private void GetCodeFeedBack(string serverCallback)
    {
        var jd = JsonMapper.ToObject(serverCallback);
        string message = jd.TryGetString("message", string.Empty);
        // The status comes back as a string and is parsed; both outcomes show the server's message
        // as it is.
        var status = int.Parse(jd.TryGetString("status", string.Empty));
        if (status == 1)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);
        }
    }

    /// <summary>
    /// 向服务器发送短信验证码
    /// </summary>
    private void VerificationRegisterCode()
    {
        // The code is checked by the server, and a good check returns the codeToken that the
        // register or reset form has to carry.
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("mobile", inputPhone.text);
        wwwf.AddField("verificationCode", inputVerificationCode.text);
        StartCoroutine(HttpverificationRegisterCodeUrl(wwwf));
    }

    private System.Collections.IEnumerator HttpverificationRegisterCodeUrl(WWWForm wwwf, bool isAutoLogin = false)
    {
        WWW www = new WWW(NetWorkConfigUtils.HttpverificationRegisterCodeUrl, wwwf);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            GetCodeToken(www.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip,
                MultilingualManager.Instance.GetTextDescribeFromId("100100043"));
            UIUtils.Log(www.error);
            gameObject.SetActive(false);
        }
    }

    private void GetCodeToken(string serverCallback)
    {
        var jd = JsonMapper.ToObject(serverCallback);
        string message = jd.TryGetString("message", string.Empty);
        // data is read before the status check, but its codeToken is used only when status is 1.
        var data = jd["data"];
        var status = int.Parse(jd.TryGetString("status", string.Empty));
        if (status == 1)
        {
            // The token is kept on the shared UserInfoModel, and both follow-up forms read it back
            // from there.
            UserInfoModel.Instance.currentToken = data.TryGetString("codeToken", string.Empty);
            // This switch reads the panel's status field, not the parsed local status above.
            switch (this.status)
            {
                case Status.phoneRegister:
                    PhoneByPasswardLogin();
                    break;
                case Status.callBack:
                    PasswordCallBack();
                    break;
            }
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);
        }
    }

    private void PhoneByPasswardLogin()
    {
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("phoneNumber", inputPhone.text);
        wwwf.AddField("password", inputPass.text);
        wwwf.AddField("codeToken", UserInfoModel.Instance.currentToken);
        // The register request runs on the LoginPage's coroutine; if the current page is not a
        // LoginPage, nothing is sent, but the fields are still cleared.
        LoginPage page = PageManager.Instance.CurrentPage as LoginPage;
        if (page)
            StartCoroutine(page.HttpRegisterUrl(wwwf));
        // The form was built before this point, so clearing the fields does not change what is
        // sent.
        ClearContent();
    }

    private void PasswordCallBack()
    {
        // The reset form is sent and the flow returns to the phone login window at once; the
        // request runs on that window, because hiding this panel would stop it here.
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("phoneNumber", inputPhone.text);
        wwwf.AddField("newPassword", inputPass.text);
        wwwf.AddField("codeToken", UserInfoModel.Instance.currentToken);
        LoginByPhoneWin.gameObject.SetActive(true);
        LoginByPhoneWin.StartCoroutine(HttpResetPasswordUrl(wwwf));
        gameObject.SetActive(false);
        ClearContent();
    }

    private System.Collections.IEnumerator HttpResetPasswordUrl(WWWForm wwwf)
    {
        WWW www = new WWW(NetWorkConfigUtils.HttpResetPasswordUrl, wwwf);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            // The server's message, on success or refusal, is a text id shown through the table.
            string message = JsonMapper.ToObject(www.text).TryGetString("message", string.Empty);
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId(message));
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip,
                MultilingualManager.Instance.GetTextDescribeFromId("100100023"));
            UIUtils.Log(www.error);
        }
    }

    /// <summary>
    /// Each assignment fires the value listeners wired in BtnClick, which hide the clear buttons
    /// and swap in noBtn.
    /// </summary>
    private void ClearContent()
    {
        inputPhone.text = string.Empty;
        inputPass.text = string.Empty;
        inputVerificationCode.text = string.Empty;
    }

    #endregion
}
