/*
 * Floating share panel. A static Open method opens the node through NodeManager and stores what to
 * share: a URL, an image, text, or an uploaded screenshot sent as a link. A button press calls
 * Share for a WeChat scene or for QQ. Share first reports the platform and component to the
 * server, then dispatches on shareType to ShareManager, and the panel closes afterwards. The
 * fields are filled after the node opens and are read only when a share button is clicked.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class ShareNode : Node
{
    public GameObject btnWechat;
    public GameObject btnWechatRound;
    public GameObject btnQQ;
    public GameObject closeBtn;
    public Image shareImage;

    string shareComponent;
    string shareTitle;
    string shareContent;
    string shareUrl;
    string imageName;
    ShareManager.ShareType shareType;

    public override void Init()
    {
        base.Init();
        UGUIEventListener.Get(btnWechat, "BtnClick").onClick = ClickShareWechat;
        UGUIEventListener.Get(btnWechatRound, "BtnClick").onClick = ClickShareWechatRound;
        UGUIEventListener.Get(btnQQ, "BtnClick").onClick = ClickShareQQ;
        // Closing this way neither shares nor reports anything.
        UGUIEventListener.Get(closeBtn, "BtnClick").onClick = (GameObject go) => { Close(true); };
    }

    void ClickShareWechat(GameObject go)
    {
        Share(ShareManager.SharePlatform.Wechat, ShareManager.WechatShareScene.Friend);
        Close(true);
    }

    void ClickShareWechatRound(GameObject go)
    {
        Share(ShareManager.SharePlatform.Wechat,ShareManager.WechatShareScene.FriendRound);
        Close(true);
    }

    void ClickShareQQ(GameObject go)
    {
        Share(ShareManager.SharePlatform.QQ);
        Close(true);
    }

    public static void OpenSharePanelForUrl(string component, string title, string url, string content)
    {
        ShareNode sn = NodeManager.OpenFloatNode<ShareNode>();
        sn.shareComponent = component;
        sn.shareType = ShareManager.ShareType.Url;
        sn.shareTitle =title;
        sn.shareUrl = url;
        sn.shareContent =content;
    }

    public static void OpenSharePanelForImage(string component,Texture2D t2d) 
    {
        ShareNode sn = NodeManager.OpenFloatNode<ShareNode>();
        sn.shareComponent = component;
        sn.shareType = ShareManager.ShareType.Image;
        sn.shareImage.sprite = MiscUtils.TextureToSprite(t2d);
    }

    public static void OpenSharePanelForText(string component,string content)
    {
        ShareNode sn = NodeManager.OpenFloatNode<ShareNode>();
        sn.shareComponent = component;
        sn.shareType = ShareManager.ShareType.Text;
        sn.shareContent = content;
    }

    /// <summary>
    /// Screenshots are shared as a link. The texture is uploaded, the returned name is appended to
    /// the share URL, and title and content are treated as text ids resolved through
    /// MultilingualManager.
    /// </summary>
    public static void OpenSharePanelForPrintScreen(string component,Texture2D t2d,string title,string content)
    {
        ShareNode sn = NodeManager.OpenFloatNode<ShareNode>();
        sn.shareComponent = component;
        sn.shareImage.gameObject.SetActive(true);
        sn.shareType = ShareManager.ShareType.Url;
        sn.shareImage.sprite = MiscUtils.TextureToSprite(t2d);
        sn.imageName = RuntimeTool.UploadShareImage(t2d);
        sn.shareTitle = MultilingualManager.Instance.GetTextDescribeFromId(title);
        sn.shareUrl = "http://share.game.example/?id=" + sn.imageName;
        sn.shareContent = MultilingualManager.Instance.GetTextDescribeFromId(content);
    }

    /// <summary>
    /// WeChat dispatch. The Image and Url branches read the texture of the sprite currently on
    /// shareImage. Any other share type sends nothing to the platform, but the server report has
    /// already gone out.
    /// </summary>
    void Share(ShareManager.SharePlatform spf,ShareManager.WechatShareScene wss) 
    {
        ShareBurialPoint(spf);
        switch (shareType)
        {
            case ShareManager.ShareType.Image:
                ShareManager.Instance.WechatShareImage(wss, shareImage.sprite.texture);
                break;
            case ShareManager.ShareType.Text:
                ShareManager.Instance.WechatShareText(wss, shareContent);
                break;
            case ShareManager.ShareType.Url:
                ShareManager.Instance.WechatShareUrl(wss, shareUrl, shareTitle, shareContent, shareImage.sprite.texture);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// QQ dispatch. For Image, the sprite's texture is JPG-encoded to the print-screen file and
    /// that path is handed to QQ. For Url, shareUrl is passed both as the link and as the final
    /// argument. Text has no case here, so only the server report is sent.
    /// </summary>
    void Share(ShareManager.SharePlatform spf) 
    {
        ShareBurialPoint(spf);
        switch (shareType)
        {
            case ShareManager.ShareType.Image:
                var filePath = ConstantUtils.PrintScreenPath;
                MiscUtils.CreateBytesFile(filePath, shareImage.sprite.texture.EncodeToJPG());
                ShareManager.Instance.QQShareImage(filePath );
                break;
            case ShareManager.ShareType.Url:
                ShareManager.Instance.QQShareUrl(shareUrl, shareTitle, shareContent, shareUrl);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The platform goes as its enum value cast to int, together with the component name. The
    /// message is sent before the platform call, whatever that call's outcome.
    /// </summary>
    public void ShareBurialPoint(ShareManager.SharePlatform sharePlatform)
    {
        var msg = new Msg_C2S();
        msg.protoId = ProtoId.SHARE_SUCCESS_C2S;
        msg.shareSuccess_C2S = new ShareSuccess_C2S();
        msg.shareSuccess_C2S.shareType = (int)sharePlatform;
        msg.shareSuccess_C2S.componentName = shareComponent;
        MessageProcessor.SendMessage(msg);
    }
}
