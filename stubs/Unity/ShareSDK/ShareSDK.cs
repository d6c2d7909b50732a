// Stand-in for the ShareSDK plug-in (cn.sharesdk.unity3d): QQ / WeChat sign-in and sharing. No phone
// app is reached: sign-in answers with an identity made from the device id, and a share is reported sent.
//
// API (for ThirdPartySdkManager and ShareManager):
//   ShareSDK sdk = someGameObject.AddComponent<ShareSDK>();   // the object must be active
//   sdk.authHandler / sdk.showUserHandler / sdk.shareHandler : EventHandler(int reqID, ResponseState state,
//       PlatformType type, string json)   -- called on the next frame, after the request returned its reqID
//   int Authorize(PlatformType)    -> authHandler(Success, json identity)
//   int GetUserInfo(PlatformType)  -> showUserHandler(Success, json identity)
//       identity: {"platform":"WeChat","openid":"<id>","nickname":"<name>","headimgurl":""}; openid is
//       "<platform>_" + SystemInfo.deviceUniqueIdentifier, the same on every call from this machine.
//   int ShareContent(PlatformType, ShareContent)            -> shareHandler(Success, "{}")
//   int ShowShareContentEditor(PlatformType, ShareContent)  -> shareHandler(Success, "{}")
//   ShareContent: SetText, SetTitle, SetUrl, SetImagePath(path), SetImageData(Texture2D),
//       SetShareType(ContentType.Text | Image | Webpage); each returns nothing.
//   PlatformType { QQ, WeChat, WeChatMoments }; ResponseState { Success, Fail, Cancel }.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType { QQ, WeChat, WeChatMoments }

    public enum ResponseState { Success, Fail, Cancel }

    public enum ContentType { Text, Image, Webpage }

    /// <summary>The answer to a request: reqID is what the request returned; json is the answer's data.</summary>
    public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, string json);

    /// <summary>What a share sends.</summary>
    public class ShareContent
    {
        public string Text { get; private set; }
        public string Title { get; private set; }
        public string Url { get; private set; }
        public string ImagePath { get; private set; }
        public Texture2D ImageData { get; private set; }
        public ContentType ShareType { get; private set; }

        public void SetText(string text) { Text = text; }

        public void SetTitle(string title) { Title = title; }

        public void SetUrl(string url) { Url = url; }

        public void SetImagePath(string path) { ImagePath = path; }

        public void SetImageData(Texture2D image) { ImageData = image; }

        public void SetShareType(ContentType type) { ShareType = type; }
    }

    /// <summary>The sign-in and share service; answers through its handlers on the next frame.</summary>
    public class ShareSDK : MonoBehaviour
    {
        public EventHandler authHandler;
        public EventHandler showUserHandler;
        public EventHandler shareHandler;

        private int lastReqID;

        public int Authorize(PlatformType type)
        {
            return Answer(() => authHandler, type, Identity(type));
        }

        public int GetUserInfo(PlatformType type)
        {
            return Answer(() => showUserHandler, type, Identity(type));
        }

        public int ShareContent(PlatformType type, ShareContent content)
        {
            Debug.Log("ShareSDK: share to " + type + " (" + content.ShareType + ") " + content.Title + " " + content.Text + " " + content.Url);
            return Answer(() => shareHandler, type, "{}");
        }

        /// <summary>There is no editor to show: the content is shared as it is.</summary>
        public int ShowShareContentEditor(PlatformType type, ShareContent content)
        {
            return ShareContent(type, content);
        }

        private static string Identity(PlatformType type)
        {
            string id = SystemInfo.deviceUniqueIdentifier;
            string nickname = type + "User" + (id.Length > 6 ? id.Substring(0, 6) : id);
            return "{\"platform\":\"" + type + "\",\"openid\":\"" + type + "_" + id + "\",\"nickname\":\"" + nickname + "\",\"headimgurl\":\"\"}";
        }

        private int Answer(System.Func<EventHandler> handler, PlatformType type, string json)
        {
            int reqID = ++lastReqID;
            StartCoroutine(AnswerNextFrame(handler, reqID, type, json));
            return reqID;
        }

        private IEnumerator AnswerNextFrame(System.Func<EventHandler> handler, int reqID, PlatformType type, string json)
        {
            yield return null;
            EventHandler h = handler();
            if (h != null) h(reqID, ResponseState.Success, type, json);
        }
    }
}
