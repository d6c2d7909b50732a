/*
 * Drives the phone-and-password login window: it wires the buttons and input fields once in Awake,
 * then keeps the clear buttons and the login button in step with what is typed. Every edit to
 * either field runs JudgeClearBtnStatus, which in turn runs JudgeLoginBtnStatus. Register and
 * forgot-password hand over to the shared PhoneRegistPanl by setting its mode and title and hiding
 * this window. A valid login builds a form and runs the current LoginPage's HTTP coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 手机登录窗口
/// </summary>
[XLua.Hotfix]
public class LoginByPhoneWin : MonoBehaviour
{
    public PhoneRegisterNode PhoneRegisterNode;
    public PhoneRegistPanl PhoneRegistPanl;

    public GameObject forgetPasswordBtn;
    public GameObject registBtn;
    public GameObject LoginBtn;
    public GameObject dontLoginBtn;
    public GameObject clearPhoneBtn;
    public GameObject clearPasswordBtn;
    public GameObject closeBtn;
    public InputField inputPass;
    public InputField inputPhone;
    public Toggle toggle;

    void Awake()
    {
        Click();
        // Child 0 is the show-password icon (see ToggleClick), so hiding it here makes the toggle
        // start in its hidden-password look.
        toggle.transform.GetChild(0).gameObject.SetActive(false);
    }

    //按钮监听方法
    void Click()
    {
        UGUIEventListener.Get(LoginBtn).onClick = LoginClick;
        UGUIEventListener.Get(closeBtn).onClick = CloseBtnClick;
        UGUIEventListener.Get(registBtn).onClick = RegistRightNowBtnClick;
        UGUIEventListener.Get(forgetPasswordBtn).onClick = ForgetPasswordBtnClick;
        // Emptying the text fires the field's onValueChanged, so the clear button and the login
        // button update without an extra call.
        UGUIEventListener.Get(clearPhoneBtn).onClick = (go) => { inputPhone.text = string.Empty; };
        UGUIEventListener.Get(clearPasswordBtn).onClick = (go) => { inputPass.text = string.Empty; };
        toggle.onValueChanged.AddListener(ToggleClick);
        // The typed value is ignored; JudgeClearBtnStatus reads both fields again, so either
        // listener refreshes every button.
        inputPhone.onValueChanged.AddListener((arg0) => JudgeClearBtnStatus());
        inputPass.onValueChanged.AddListener((arg0) => JudgeClearBtnStatus());
    }

    private void Start()
    {
        JudgeClearBtnStatus();
        JudgeLoginBtnStatus();
    }

    //判断登录按钮的状态
    void JudgeLoginBtnStatus()
    {
        // When either field is empty, the inactive dontLoginBtn is shown in place of LoginBtn, so
        // LoginClick can only be reached with both fields filled in.
        if (string.IsNullOrEmpty(inputPass.text) || string.IsNullOrEmpty(inputPhone.text))
        {
            dontLoginBtn.SetActive(true);
            LoginBtn.SetActive(false);
        }
        else
        {
            dontLoginBtn.SetActive(false);
            LoginBtn.SetActive(true);
        }
    }

    //判断清除按钮的状态 
    void JudgeClearBtnStatus()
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
        // Called last so the login button also tracks each edit, not only the initial state set in
        // Start.
        JudgeLoginBtnStatus();
    }

    #region 按钮监听方法
    //立即注册
    void RegistRightNowBtnClick(GameObject go)
    {
        string titleWords = MultilingualManager.Instance.GetTextDescribeFromId("100200012");
        // The panel serves both register and password recovery; status chooses the mode and the
        // looked-up text becomes its title.
        PhoneRegistPanl.status = Status.phoneRegister;
        PhoneRegistPanl.gameObject.SetActive(true);
        PhoneRegistPanl.titleText.text = titleWords;
        gameObject.SetActive(false);
    }

    //忘记密码
    void ForgetPasswordBtnClick(GameObject go)
    {
        string titleWords = MultilingualManager.Instance.GetTextDescribeFromId("100300008");
        PhoneRegistPanl.status = Status.passwardCallBack;
        PhoneRegistPanl.gameObject.SetActive(true);
        PhoneRegistPanl.titleText.text = titleWords;
        gameObject.SetActive(false);
    }

    //关闭按钮
    void CloseBtnClick(GameObject go)
    {
        PhoneRegisterNode.Close(true);
        // Clearing after the close means the next open starts with empty fields; the value-changed
        // listeners also reset the buttons.
        inputPass.text = string.Empty;
        inputPhone.text = string.Empty;
    }

    private void ToggleClick(bool isShow)
    {
        toggle.transform.GetChild(0).gameObject.SetActive(isShow);      //显示密码
        toggle.transform.GetChild(1).gameObject.SetActive(!isShow);     //隐藏密码
        // Standard shows the typed characters and Password masks them, so isShow true reveals the
        // password.
        inputPass.contentType = isShow ? InputField.ContentType.Standard : InputField.ContentType.Password;  //设置为标准文字or密码
        inputPass.Select();
    }

    //登录按钮调用方法
    void LoginClick(GameObject go)
    {
        string tip = MultilingualManager.Instance.GetTextDescribeFromId("100200017");
        string tip2 = MultilingualManager.Instance.GetTextDescribeFromId("100200016");
        bool isRightTel = PhoneRegisterNode.IsRightTelNum(inputPhone.text);
        // The length check rejects inputs that the patterns would still accept, such as ten
        // characters or longer strings matching the third pattern, which is anchored only at the
        // start. For example, "13912345678" has 11 characters and matches, so the password check
        // comes next.
        if (inputPhone.text.Length != 11 || !isRightTel)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, tip); 
        }
        else
        {
            // An empty password only shows a tip; nothing is sent.
            if (string.IsNullOrEmpty(inputPass.text))
            {
                TipManager.Instance.OpenTip(TipType.SimpleTip, tip2); 
            }
            else
            {
                PhoneByPasswardLogin();
            }
        }
    }
    #endregion

    #region 网络请求
    /// <summary>
    /// 手机密码登录
    /// </summary>
    void PhoneByPasswardLogin()
    {
        WWWForm loginDatas = new WWWForm();
        loginDatas.AddField("phoneNumber", inputPhone.text);
        loginDatas.AddField("password", inputPass.text);
        // The login form carries the phone number, the password and the fixed login type 4.
        loginDatas.AddField("loginType", 4);
        LoginPage loginPage = PageManager.Instance.CurrentPage as LoginPage;
        // If the current page is not a LoginPage, no request is made and the click does nothing
        // visible.
        if (loginPage != null)
        {
            // The coroutine runs on this MonoBehaviour, so deactivating this window stops the
            // request coroutine.
            StartCoroutine(loginPage.LoginHttpRequest(loginDatas));
        }
    }
    #endregion
}
