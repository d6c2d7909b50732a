/*
 * Runs a password reset form that takes a phone number, a new password and an SMS code. The
 * get-code button checks the phone number, shows a countdown and posts the number to the send-code
 * URL. The confirm button posts the phone number and code. On status 1 the returned codeToken is
 * stored in UserInfoModel and used at once to post the new password. The user is logged out after
 * that reply. Change listeners on the inputs keep the clear buttons and the yes/no buttons in step
 * with the field contents.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Text.RegularExpressions;
using XLua;

[Hotfix]
public class ResetPasswordNode : Node
{
    public GameObject clearPhoneBtn, clearPasswordBtn, btnGetVerCode, closeBtn, yesBtn, noBtn;
    public InputField inputPhone, inputPass, inputVerificationCode;
    public Timer countdownTimer;
    public Toggle toggle;
    public override void Init()
    {
        base.Init();
        BtnClick();
        // When the countdown ends, the timer is hidden and the get-code button shows again.
        countdownTimer.endAction = () => { SetCountdownActiveState(false); };
        // Child 0 is the icon that ToggleClick shows while the password is visible, so it starts
        // hidden.
        toggle.transform.GetChild(0).gameObject.SetActive(false);
        JudgeLoginBtnStatus();
    }
    private void BtnClick()
    {
        // yesBtn is active only while all three fields have text (see JudgeLoginBtnStatus), so
        // this request can only start with a phone number, a password and a code entered.
        UGUIEventListener.Get(yesBtn).onClick = (go) => { VerificationRegisterCode(); };
        UGUIEventListener.Get(btnGetVerCode).onClick = SendVerCodeClick;
        UGUIEventListener.Get(clearPhoneBtn).onClick = (go) => { inputPhone.text = string.Empty; };
        UGUIEventListener.Get(clearPasswordBtn).onClick = (go) => { inputPass.text = string.Empty; };
        inputPhone.onValueChanged.AddListener((arg0) => { JudgeClearBtnStatus(); });
        inputPass.onValueChanged.AddListener((arg0) => { JudgeClearBtnStatus(); });
        // The code field has no clear button, but it still feeds the yes/no check that
        // JudgeClearBtnStatus ends with.
        inputVerificationCode.onValueChanged.AddListener((arg0) => { JudgeClearBtnStatus(); });
        // 按钮是否显示密码
        toggle.onValueChanged.AddListener(ToggleClick);
    }
    /// <summary>
    /// The countdown (the timer's parent) and the get-code button are shown one at a time, never
    /// together.
    /// </summary>
    void SetCountdownActiveState(bool isActivity)
    {
        countdownTimer.transform.parent.gameObject.SetActive(isActivity);
        btnGetVerCode.SetActive(!isActivity);
    }
    private void ToggleClick(bool isShow)
    {
        toggle.transform.GetChild(0).gameObject.SetActive(isShow);
        toggle.transform.GetChild(1).gameObject.SetActive(!isShow);
        // Standard shows the typed password and Password masks it. Select then puts the focus back
        // on the password field.
        inputPass.contentType = isShow ? InputField.ContentType.Standard : InputField.ContentType.Password;
        inputPass.Select();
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
    // 判断登陆按钮是否可以点击
    private void JudgeLoginBtnStatus()
    {
        // If any one of the three fields is empty, the inactive noBtn is shown in place of yesBtn.
        if (string.IsNullOrEmpty(inputPass.text) || string.IsNullOrEmpty(inputPhone.text) || string.IsNullOrEmpty(inputVerificationCode.text))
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
    //发送验证码
    private void SendVerCodeClick(GameObject go)
    {
        bool a = IsRightTelNum(inputPhone.text);
        // Both checks must pass. The length test is needed because one pattern in IsRightTelNum
        // has no end anchor, so a 12-digit number such as 130123456789 would match it.
        if (inputPhone.text.Length != 11 || !a)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100200017"));
            return;
        }
        // The countdown is shown before the request is sent, so a second send cannot be started
        // while it runs.
        SetCountdownActiveState(true);
        SendCode();
    }
    // 发送验证码
    private void SendCode()
    {
        WWWForm wwwf;
        wwwf = new WWWForm();
        wwwf.AddField("mobile", inputPhone.text);
        StartCoroutine(HttpSendCodeUrl(wwwf));
    }

    IEnumerator HttpSendCodeUrl(WWWForm wwwf, bool isAutoLogin = false)
    {
        WWW getRequest = new WWW(NetWorkConfigUtils.HttpSendCodeUrl, wwwf);
        yield return getRequest;
        // On success the body goes to GetCodeFeedBack. On a transport error a tip is shown, the
        // error is logged and the whole node is deactivated.
        if (string.IsNullOrEmpty(getRequest.error))
        {
            GetCodeFeedBack(getRequest.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100044"));
            UIUtils.Log(getRequest.error);
            gameObject.SetActive(false);
        }
    }
    void GetCodeFeedBack(string serverCallback)
    {
        JsonData jsonDate;
        string message;
        int status;
        jsonDate = JsonMapper.ToObject(serverCallback);
        message = jsonDate.TryGetString("message");
        // The status is parsed with int.Parse, so a missing or non-numeric status throws. Both
        // branches show the server's message text as it is, not through the text table.
        status = int.Parse(jsonDate.TryGetString("status"));
        if (status == 1)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);

        }
    }
    // 校验码
    private void VerificationRegisterCode()
    {
        WWWForm wwwf;
        wwwf = new WWWForm();
        wwwf.AddField("mobile", inputPhone.text);
        wwwf.AddField("verificationCode", inputVerificationCode.text);
        StartCoroutine(HttpverificationRegisterCodeUrl(wwwf));
    }

    IEnumerator HttpverificationRegisterCodeUrl(WWWForm wwwf, bool isAutoLogin = false)
    {
        WWW getRequest = new WWW(NetWorkConfigUtils.HttpverificationRegisterCodeUrl, wwwf);
        yield return getRequest;
        if (string.IsNullOrEmpty(getRequest.error))
        {
            GetCodeToken(getRequest.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100043"));
            UIUtils.Log(getRequest.error);
            gameObject.SetActive(false);
        }
    }

    void GetCodeToken(string serverCallback)
    {
        JsonData jsonDate;
        string message;
        JsonData date;
        int status;
        jsonDate = JsonMapper.ToObject(serverCallback);
        message = jsonDate.TryGetString("message");
        // The data field is read before the status is checked.
        date = jsonDate["data"];
        status = int.Parse(jsonDate.TryGetString("status"));
        if (status == 1)
        {
            // The token is stored on the shared UserInfoModel, and PasswordCallBack reads it back
            // from there for the reset request.
            UserInfoModel.Instance.currentToken = date.TryGetString("codeToken");
            PasswordCallBack();
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, message);

        }
    }
    private void PasswordCallBack()
    {
        WWWForm wwwf;
        wwwf = new WWWForm();
        // This request names the phone field "phoneNumber", while the two earlier requests use
        // "mobile".
        wwwf.AddField("phoneNumber", inputPhone.text);
        wwwf.AddField("newPassword", inputPass.text);
        wwwf.AddField("codeToken", UserInfoModel.Instance.currentToken);
        StartCoroutine(HttpResetPasswordUrl(wwwf));
    }

    // The server's reply is shown, then the user is logged out whatever it says; logging out
    // first would close this node and stop the request.
    IEnumerator HttpResetPasswordUrl(WWWForm wwwf)
    {
        WWW getRequest = new WWW(NetWorkConfigUtils.HttpResetPasswordUrl, wwwf);
        yield return getRequest;
        if (string.IsNullOrEmpty(getRequest.error))
        {
            // The message, on success or refusal, is a text id shown through the table.
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId(JsonMapper.ToObject(getRequest.text).TryGetString("message")));
        }
        else
        {
            // After this error tip the coroutine still goes on to ExitLogin.
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100023"));
            UIUtils.Log(getRequest.error);
        }
        RuntimeTool.ExitLogin();
    }
    public bool IsRightTelNum(string telNum)
    {
        string prama = "^1[3578][01379]\\d{8}$";
        Regex re = new Regex(prama);
        string prama1 = "^(1[012345678]\\d{8}|1[345678][012356789]\\d{8})$";
        Regex re1 = new Regex(prama1);
        string pram = "^1[34578][01256]\\d{8}";
        Regex re2 = new Regex(pram);

        // A number counts as valid if any one of the three patterns matches. For 18612345678, re2
        // matches with 1, then 8 from [34578], then 6 from [01256], then the eight digits
        // 12345678.
        if (re2.IsMatch(telNum) || re1.IsMatch(telNum) || re.IsMatch(telNum))
        {
            return true;
        }
        return false;
    }
}
