/*
 * Starts QQ and WeChat logins through ShareSDK and passes pay codes to a native Android class.
 * Instance creates the manager on first use, on a new object kept across scene loads. Awake then
 * adds the ShareSDK component and sends its user-info replies to OnGetUserInfo, so the login calls
 * need Awake to have run. A successful reply's JSON goes to the LoginPage found through
 * PageManager; a failed one is only logged.
 */
using cn.sharesdk.unity3d;
using UnityEngine;

/// <summary>
/// 第三方 SDK：QQ、微信登录（ShareSDK）和支付宝、微信、苹果支付（原生支付 SDK）。
/// 登录得到的用户信息 JSON 交给当前 LoginPage 的 QQLogin / WechatLogin。
/// 支付只把服务器给的支付码交给原生 SDK，支付结果由原生 SDK 回调，服务器确认后才到账。
/// </summary>
public class ThirdPartySdkManager : MonoBehaviour
{
    static ThirdPartySdkManager _instance;

    public static ThirdPartySdkManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject managerObj = new GameObject();
                _instance = managerObj.AddComponent<ThirdPartySdkManager>();
                // The object takes the class's own name, since GetType() here is
                // ThirdPartySdkManager.
                managerObj.name = _instance.GetType().ToString();
                DontDestroyOnLoad(managerObj);
            }
            return _instance;
        }
    }

    /// <summary>
    /// 原生支付接口所在的类
    /// </summary>
    const string PayClassName = "com.rensavel.wow.Tool";

    ShareSDK shareSdk;

    void Awake()
    {
        // shareSdk is set only here, and QQLogin and WechatLogin both go through it.
        shareSdk = gameObject.AddComponent<ShareSDK>();
        shareSdk.showUserHandler = OnGetUserInfo;
    }

    public void QQLogin()
    {
        shareSdk.GetUserInfo(PlatformType.QQ);
    }

    public void WechatLogin()
    {
        shareSdk.GetUserInfo(PlatformType.WeChat);
    }

    void OnGetUserInfo(int reqID, ResponseState state, PlatformType type, string json)
    {
        if (state != ResponseState.Success)
        {
            UIUtils.Log("第三方登录失败: " + type + " " + state);
            return;
        }
        LoginPage loginPage = PageManager.Instance.GetPage<LoginPage>();
        // If no LoginPage is found, the reply is dropped without a log.
        if (!loginPage)
            return;
        // Only QQ is tested, so any other successful platform is treated as WeChat.
        if (type == PlatformType.QQ)
            loginPage.QQLogin(json);
        else
            loginPage.WechatLogin(json);
    }

    /// <summary>
    /// 支付宝支付
    /// </summary>
    public void SendAliPay(string payCode)
    {
        // Each pay call makes a new Java class handle and calls a static method by name with the
        // code; nothing comes back to C#.
        new AndroidJavaClass(PayClassName).CallStatic("AliPay", payCode);
    }

    /// <summary>
    /// 微信支付
    /// </summary>
    public void SendWechatPay(string payCode)
    {
        new AndroidJavaClass(PayClassName).CallStatic("WechatPay", payCode);
    }

    /// <summary>
    /// 苹果支付
    /// </summary>
    public void SendApplyPay(string productId)
    {
        new AndroidJavaClass(PayClassName).CallStatic("ApplePay", productId);
    }
}
