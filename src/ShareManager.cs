/*
 * Wraps ShareSDK for WeChat and QQ sharing through one lazily created object that persists across
 * scenes. Each share method builds a fresh ShareContent and hands it to the ShareSDK component
 * added in Awake. The SDK reports the outcome through OnShareResult, which casts the state into
 * the platform's error enum and calls the matching callback field.
 */
using cn.sharesdk.unity3d;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 分享到微信、QQ（ShareSDK），结果通过 shareWechatCallback / shareQQCallback 通知
/// </summary>
public class ShareManager : MonoBehaviour
{
    /// <summary>
    /// 分享内容类型
    /// </summary>
    public enum ShareType
    {
        Url,
        Image,
        Text
    }

    /// <summary>
    /// 分享平台，数值发给服务器
    /// </summary>
    public enum SharePlatform
    {
        Wechat = 0,
        QQ = 1
    }

    /// <summary>
    /// 微信分享场景：好友、朋友圈
    /// </summary>
    public enum WechatShareScene
    {
        Friend,
        FriendRound
    }

    /// <summary>
    /// Set only by Instance, so a ShareManager added to a scene some other way is not tracked here.
    /// </summary>
    static ShareManager _instance;

    public static ShareManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject managerObj = new GameObject();
                // AddComponent runs Awake at once, so shareSdk is set before Instance returns.
                _instance = managerObj.AddComponent<ShareManager>();
                managerObj.name = _instance.GetType().ToString();
                DontDestroyOnLoad(managerObj);
            }
            return _instance;
        }
    }

    /// <summary>
    /// 微信分享结果
    /// </summary>
    public UnityAction<WechatErrorCode> shareWechatCallback;
    /// <summary>
    /// QQ分享结果
    /// </summary>
    public UnityAction<QQErrorCode> shareQQCallback;

    ShareSDK shareSdk;

    void Awake()
    {
        shareSdk = gameObject.AddComponent<ShareSDK>();
        // Every share result for this object arrives through this handler.
        shareSdk.shareHandler = OnShareResult;
    }

    public void WechatShareImage(WechatShareScene scene, Texture2D image)
    {
        ShareContent content = new ShareContent();
        content.SetImageData(image);
        content.SetShareType(ContentType.Image);
        shareSdk.ShareContent(GetWechatPlatform(scene), content);
    }

    public void WechatShareText(WechatShareScene scene, string text)
    {
        ShareContent content = new ShareContent();
        content.SetText(text);
        content.SetShareType(ContentType.Text);
        shareSdk.ShareContent(GetWechatPlatform(scene), content);
    }

    public void WechatShareUrl(WechatShareScene scene, string url, string title, string text, Texture2D thumb)
    {
        ShareContent content = new ShareContent();
        content.SetUrl(url);
        content.SetTitle(title);
        content.SetText(text);
        content.SetImageData(thumb);
        content.SetShareType(ContentType.Webpage);
        shareSdk.ShareContent(GetWechatPlatform(scene), content);
    }

    /// <summary>
    /// QQ分享图片
    /// </summary>
    /// <param name="imageFilePath">本地图片文件路径</param>
    public void QQShareImage(string imageFilePath)
    {
        ShareContent content = new ShareContent();
        content.SetImagePath(imageFilePath);
        content.SetShareType(ContentType.Image);
        shareSdk.ShareContent(PlatformType.QQ, content);
    }

    public void QQShareUrl(string url, string title, string text, string imageUrl)
    {
        ShareContent content = new ShareContent();
        content.SetUrl(url);
        content.SetTitle(title);
        content.SetText(text);
        // imageUrl is passed as the image path, unlike the WeChat link share, which sends a
        // Texture2D thumbnail as image data.
        content.SetImagePath(imageUrl);
        content.SetShareType(ContentType.Webpage);
        shareSdk.ShareContent(PlatformType.QQ, content);
    }

    PlatformType GetWechatPlatform(WechatShareScene scene)
    {
        // Any scene other than Friend goes to WeChat Moments.
        return scene == WechatShareScene.Friend ? PlatformType.WeChat : PlatformType.WeChatMoments;
    }

    /// <summary>
    /// ShareSDK 的结果 Success、Fail、Cancel 与错误码同序
    /// </summary>
    void OnShareResult(int reqID, ResponseState state, PlatformType type, string json)
    {
        // reqID and json are ignored, and any platform other than QQ is reported to the WeChat
        // callback.
        if (type == PlatformType.QQ)
        {
            // With no QQ callback set, the result is dropped.
            if (shareQQCallback != null)
                shareQQCallback((QQErrorCode)state);
        }
        else if (shareWechatCallback != null)
        {
            shareWechatCallback((WechatErrorCode)state);
        }
    }
}
