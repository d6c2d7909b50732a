/*
 * Drives the login screen: it wires the login, agreement and test-server buttons, first tries to
 * log in again with a token saved in PlayerPrefs, and otherwise shows the login panel. Each login
 * route builds a WWWForm whose loginType field selects the server path, then posts it through a
 * coroutine that shows a loading node while it waits. A successful HTTP reply goes to
 * CreateConnect, which reads the status, token and gate server address from the JSON and opens the
 * socket. If the socket connects, the token is saved with the current time and the first data
 * requests are sent. Every failure path closes the loading node and shows loginPnl again so the
 * user can retry.
 */
using LitJson;
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class LoginPage : Page
{
    public GameObject loginPnl;
    public GameObject agreementPnl;
    public GameObject btnQQLogin;
    public GameObject btnWechatLogin;
    public GameObject btnVisitorLogin;
    public GameObject btnPhoneUserLogin;
    public GameObject btnPhoneFreeRegister;
    public GameObject btnAgreement;
    public GameObject btnPrivacy;
    public GameObject btnCloseAgreementPnl;
    public Toggle togAgreement;
    public Text agreementContentTxt;

    public Transform testBtnParent;

    public override void Init()
    {
        base.Init();

        // The number passed to ToLogin selects its switch case. Types 2 and 3 hand off to the SDK
        // manager, while the others send a request or open a node here.
        UGUIEventListener.Get(btnVisitorLogin, "BtnClick").onClick = go => ToLogin(1);
        UGUIEventListener.Get(btnQQLogin, "BtnClick").onClick = go => ToLogin(2);
        UGUIEventListener.Get(btnWechatLogin, "BtnClick").onClick = go => ToLogin(3);
        UGUIEventListener.Get(btnPhoneFreeRegister, "BtnClick").onClick = go => ToLogin(4);
        UGUIEventListener.Get(btnPhoneUserLogin, "BtnClick").onClick = go => ToLogin(5);
        UGUIEventListener.Get(btnAgreement, "BtnClick").onClick = go => ShowAgreement("552000002");
        UGUIEventListener.Get(btnPrivacy, "BtnClick").onClick = go => ShowAgreement("551000002");
        UGUIEventListener.Get(btnCloseAgreementPnl, "BtnClick").onClick = go => agreementPnl.SetActive(false);

        for (int i = 0; i < testBtnParent.childCount; i++)
        {
            UGUIEventListener.Get(testBtnParent.GetChild(i).gameObject, "BtnClick").onClick = (go) =>
            {
                NetWorkConfigUtils.ipAndPort = "http://" + go.transform.Find("Label").GetComponent<Text>().text + ":17653";
            };
        }
    }

    public override void Open()
    {
        base.Open();

        SignUpTipsNode.IsShow(false);

        // Runs on every open, so a saved token is tried before loginPnl is shown. The panel
        // appears when the token path is skipped or fails.
        TryTokenLogin();
    }

    #region 按键响应
    private void ToLogin(int type)
    {
        // Every login route is blocked until the agreement toggle is on. Because of this check,
        // type 2 and 3 SDK logins are never started without agreement either.
        if (!togAgreement.isOn)
        {
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100100022"));
            return;
        }

        // A type outside 1 to 5 matches no case and does nothing.
        switch (type)
        {
            case 1:
                VisitorLogin();
                break;
            case 2:
                ThirdPartySdkManager.Instance.QQLogin();
                break;
            case 3:
                ThirdPartySdkManager.Instance.WechatLogin();
                break;
            case 4:
                PhoneFreeRegister();
                break;
            case 5:
                PhoneUserLogin();
                break;
        }
    }

    private void ShowAgreement(string contentId)
    {
        agreementContentTxt.text = MultilingualManager.Instance.GetTextDescribeFromId(contentId);
        agreementPnl.SetActive(true);
    }

    private void PhoneFreeRegister()
    {
        string text = MultilingualManager.Instance.GetTextDescribeFromId("100200012");
        // status is static and set before the node opens, so the node opens in Regist mode. The
        // title is set only if GetNode returns a live node.
        PhoneRegisterNode.status = Status.Regist;
        NodeManager.OpenNode<PhoneRegisterNode>();
        var node = NodeManager.GetNode<PhoneRegisterNode>();
        if (node)
        {
            node.PhoneRegistPanl.titleText.text = text;
        }
        UIUtils.Log("免费注册：" + PhoneRegisterNode.status);
    }

    /// <summary>
    /// Follows the same flow as LoginHttpRequest but posts to the register URL. isAutoLogin only
    /// changes the loading text. A successful reply also goes to CreateConnect, so it must carry
    /// the same JSON shape as a login reply.
    /// </summary>
    public IEnumerator HttpRegisterUrl(WWWForm wwwf, bool isAutoLogin = false)
    {
        if (isAutoLogin)
        {
            LoadingNode.OpenLoadingNode(MultilingualManager.Instance.GetTextDescribeFromId("100100025"));
        }
        else
        {
            LoadingNode.OpenLoadingNode();
        }
        WWW www = new WWW(NetWorkConfigUtils.HttpRegisterUrl, wwwf);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            CreateConnect(www.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100023"));
            UIUtils.Log(www.error);
            LoadingNode.CloseLoadingNode();
            loginPnl.SetActive(true);
        }
    }

    private void PhoneUserLogin()
    {
        PhoneRegisterNode.status = Status.Login;
        NodeManager.OpenNode<PhoneRegisterNode>();
        UIUtils.Log("手机登录：" + PhoneRegisterNode.status);
    }
    #endregion

    #region 登录
    public void TryTokenLogin()
    {
        // The token and its save time must both exist. If parsing the stored time throws, the
        // exception is caught and logged, and the login panel is shown instead.
        if (PlayerPrefs.HasKey("tk") && PlayerPrefs.HasKey("tkt"))
        {
            try
            {
                string token = PlayerPrefs.GetString("tk");
                DateTime expireTime = DateTime.Parse(PlayerPrefs.GetString("tkt"));
                TimeSpan expireSpan = DateTime.Now - expireTime;
                // The limit is 7 days minus one hour: 7*86400 - 3600 = 601200 seconds. A token
                // saved 597600 s ago (6 days 22 hours) is reused. One saved 603000 s ago (6 days
                // 23.5 hours) counts as expired.
                bool isExpire = expireSpan.TotalSeconds > 7 * 60 * 60 * 24 - 60 * 60;
                if (!isExpire && !string.IsNullOrEmpty(token))
                {
                    TokenLogin(token);
                    return;
                }
            }
            catch (Exception ex)
            {
                UIUtils.Log(ex.ToString());
            }
        }

        loginPnl.SetActive(true);
    }

    //微信登录
    public void WechatLogin(string wechatCallback)
    {
        WWWForm wwwf = new WWWForm();
        // Both SDK channels share loginType 1. loginChannel tells them apart, and userInfoJson
        // carries the callback string unchanged.
        wwwf.AddField("loginType", 1);
        wwwf.AddField("loginChannel", "wx");
        wwwf.AddField("userInfoJson", wechatCallback);

        StartCoroutine(LoginHttpRequest(wwwf));
    }

    //QQ登录
    public void QQLogin(string qqCallback)
    {
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("loginType", 1);
        wwwf.AddField("loginChannel", "qq");
        wwwf.AddField("userInfoJson", qqCallback);

        StartCoroutine(LoginHttpRequest(wwwf));
    }

    //Token登录
    private void TokenLogin(string token)
    {
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("loginType", 2);
        wwwf.AddField("token", token);
        // Passing true makes the loading node show the auto-login text. On failure the login panel
        // appears just as it does for a manual login.
        StartCoroutine(LoginHttpRequest(wwwf, true));
    }

    //游客登录
    private void VisitorLogin()
    {
        WWWForm wwwf = new WWWForm();
        wwwf.AddField("loginType", 3);
        // The visitor is identified only by the device identifier.
        wwwf.AddField("machineCode", SystemInfo.deviceUniqueIdentifier);
        StartCoroutine(LoginHttpRequest(wwwf));
    }

    public IEnumerator LoginHttpRequest(WWWForm wwwf, bool isAutoLogin = false)
    {
        if (isAutoLogin)
        {
            LoadingNode.OpenLoadingNode(MultilingualManager.Instance.GetTextDescribeFromId("100100025"));
        }
        else
        {
            LoadingNode.OpenLoadingNode();
        }
        WWW www = new WWW(NetWorkConfigUtils.HttpLoginUrl, wwwf);
        // Yielding the WWW suspends the coroutine until the request finishes. Only a transport
        // error counts as failure here; errors reported by the server are handled through the
        // status field in CreateConnect.
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            CreateConnect(www.text);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100023"));
            UIUtils.Log(www.error);
            LoadingNode.CloseLoadingNode();
            loginPnl.SetActive(true);
        }
    }
    #endregion

    private void CreateConnect(string serverCallback)
    {
        // Expects a JSON object with status, message and data fields. status is read as a string
        // and parsed to an int.
        JsonData jsonData = JsonMapper.ToObject(serverCallback);

        JsonData data = jsonData["data"];
        int status = int.Parse(jsonData.TryGetString("status"));
        string message = jsonData.TryGetString("message");

        // Only status 1 counts as success. For any other value, message is used as a text id for
        // the tip.
        if (status == 1)
        {
            // The token is stored in UserInfoModel before connecting so that LoginSuccess can save
            // it. It stays set even if the socket then fails to connect.
            UserInfoModel.Instance.currentToken = data.TryGetString("token");
            bool connectState = SocketClient.Instance.Init(data["gateServerInfo"].TryGetString("address"),
                int.Parse(data["gateServerInfo"].TryGetString("port")));
            if (connectState)
            {
                LoginSuccess();
            }
            else
            {
                TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100026"));
                LoadingNode.CloseLoadingNode();
                loginPnl.SetActive(true);
            }
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId(message));
            UIUtils.Log("请求失败，错误码：" + status + " :" + message);
            LoadingNode.CloseLoadingNode();
            loginPnl.SetActive(true);
        }
    }

    private void LoginSuccess()
    {
        // SaveTokenData records DateTime.Now, and TryTokenLogin measures expiry from that time. So
        // every successful login, including a token login, restarts the expiry window.
        LoadingNode.CloseLoadingNode();
        SaveTokenData(UserInfoModel.Instance.currentToken);
        MessageProcessor.SendMessage(ProtoId.GET_USER_INFO_C2S, false);
        MessageProcessor.SendMessage(ProtoId.GET_BRAIN_VALUE_C2S, false);
        MessageProcessor.SendMessage(ProtoId.GET_USER_POWER_C2S, false);
        MessageProcessor.SendMessage(ProtoId.REQUEST_SIGN_STATUS_C2S, false);
        MessageProcessor.SendMessage(ProtoId.GET_TRAINING_PROGRAM_C2S, false);
        MessageProcessor.SendMessage(ProtoId.GET_TRAINING_REMINDER_C2S, false);
        FriendManager.Instance.GetAllNewFriendMessages();
        FriendManager.Instance.GetFriendList();
        NewGuideManager.Instance.RequestNewGuideProgress();
        MessageProcessor.SendMessage(ProtoId.SIGN_INFO_C2S, false);
    }

    private void SaveTokenData(string token)
    {
        PlayerPrefs.SetString("tk", token);
        // The time is written with the default ToString format and read back with DateTime.Parse
        // in TryTokenLogin.
        PlayerPrefs.SetString("tkt", DateTime.Now.ToString());
    }
}
