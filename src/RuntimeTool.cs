/*
 * Static helpers shared by pages. They load head and sex sprites from asset bundles and fall back
 * to a download, shake and flash the current page, and look up error codes and blocked words from
 * bundled JSON config. They also handle logout and build Msg_C2S requests that are handed to
 * MessageProcessor. The two lookup caches stay null until first use and are not reloaded after
 * that.
 */
using System;
using XLua;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using UnityEngine.Events;
using UnityEngine.Networking;
using protocol;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// One row of ErrorCodeConfig, filled by LitJson, which maps JSON keys onto these public fields by
/// name.
/// </summary>
public class ErrorMessageModel{

    public int id;
    public string des;
    public string name;

}

[Hotfix]
public static class RuntimeTool{

	/// <summary>
	/// 加载头像
	/// </summary>
	public static void  LoadHeadImage(string headUrl , Image image, UnityAction callback = null)
	{
		// A sprite already in the head bundle under the URL as its name is used at once, and the
		// callback fires synchronously. Otherwise the image is downloaded.
		Sprite sprite = GetHeadSprite(headUrl);
		if (sprite)
		{
			if (image)
			{
				image.sprite = sprite;
                if (callback != null)
                {
                    callback.Invoke();
                }
			}
		}
		else
		{
			// The download runs as a coroutine on PageManager. The Image may be destroyed before
			// it finishes, so the Unity null check skips both the assignment and the callback. An
			// empty result falls back to default_head from Common.
			PageManager.Instance.StartCoroutine(MiscUtils.DownloadImage(
			 headUrl, 
			 new Action<Sprite>(
				s =>
				{
					if(image)
					{
		                image.sprite = s
		                            ? s
		                            : BundleManager.Instance.GetSprite("default_head", "Common");
                        if (callback != null)
                        {
                            callback.Invoke();
                        }
					}
				})));
		}
	}
	/// <summary>
	/// 加载头像 拿sp
	/// </summary>
	public static void  LoadHeadImage(string headUrl , UnityAction<Sprite> callback = null)
	{
		// Same lookup as the Image overload, except the callback receives the sprite, which is
		// default_head when the download yields nothing.
		Sprite sprite = GetHeadSprite(headUrl);
		if (sprite)
		{
			if (callback != null)
			{
				callback.Invoke(sprite);
			}
		}
		else
		{
			PageManager.Instance.StartCoroutine(MiscUtils.DownloadImage(
			 headUrl, 
			 new Action<Sprite>(
				s =>
				{
					if (callback != null)
					{
						callback.Invoke(s
		                            ? s
		                            : BundleManager.Instance.GetSprite("default_head", "Common"));
					}
				})));
		}
	}
	
	public static Sprite GetHeadSprite(string spriteName)
	{
		return BundleManager.Instance.GetSprite(spriteName, StartPage.HeadAb);
	}
	
	public static Sprite GetSexSprite(int sex)
	{
		// For sex 2 the name is common_sex_2 in the sex bundle.
		var spriteName = "common_sex_" + sex;
		return BundleManager.Instance.GetSprite(spriteName, StartPage.SexAb);
	}
	
	/// <summary>
	/// 界面晃动震动
	/// </summary>
	/// <param name="isLightScreen">是否闪屏</param>
	public static void ShakeScreen(bool isLightScreen = true , bool isShake = true)
	{
        // Assumes a page is open; with no current page this line throws.
        var go = (PageManager.Instance.CurrentPage as Page).gameObject;
        // A new CommonAnimation is added on each call, and the shake branch removes it through
        // pointEndAction.
        var ca = go.AddComponent<CommonAnimation>();
        
		if (isShake)
		{
			ca.point = true;

			ca.pointTime = 0.1f;
			// Points alternate between (4,4) and (-4,-4) twice and end at Vector2.zero, with
			// pointTime 0.1.
			ca.pointList.Add(Vector2.one * 4);
			ca.pointList.Add(Vector2.one * -4);
			ca.pointList.Add(Vector2.one * 4);
			ca.pointList.Add(Vector2.one * -4);
			ca.pointList.Add(Vector2.zero);
			ca.pointEndAction = () =>
			{
				GameObject.Destroy(ca);
			};

			ca.Play();
		}
		
		if (isLightScreen)
		{
			// LightScreen is searched as a child of the page, and if it is absent no flash
			// happens. It is shown, then hidden again 0.1 seconds later.
			var lightScreen = ca.transform.Find("LightScreen");
			if (lightScreen)
			{
				lightScreen.gameObject.SetActive(true);
				UIUtils.DelayExecuteAction(0.1f, () =>
				{
					lightScreen.gameObject.SetActive(false);
				});
			}
		}		
	}
	
	/// <summary>
	/// 裁剪昵称
	/// </summary>
	/// <returns>The nick name to length.</returns>
	/// <param name="str">String.</param>
	/// <param name="length">Length.</param>
	public static string ReduceNickNameToLength(string str, int length = 13)
	{
		return MiscUtils.ReduceStringToLength(str,length);
	}
	
	private static Dictionary<int, ErrorMessageModel> errorCinfigs;
	
	public static string GetErrorDesFormId(int errorId)
	{
		// The config is parsed on the first call and kept. Ids must be unique, because
		// Dictionary.Add throws on a repeated key.
		if (errorCinfigs == null)
		{
			errorCinfigs = new Dictionary<int, ErrorMessageModel>();
			var data = JsonMapper.ToObject(BundleManager.Instance.GetJson("ErrorCodeConfig", "Common"));
			for (int i = 0; i < data.Count; i++)
			{
				var m = JsonMapper.ToObject<ErrorMessageModel>(data[i].ToJson());
				errorCinfigs.Add(m.id,m);
			}
		}

		// An id missing from ErrorCodeConfig yields only the code; the text appends the
		// configured id, e.g. "Timeout 错误码:1002".
		ErrorMessageModel model;
		if (!errorCinfigs.TryGetValue(errorId, out model))
		{
			return "错误码:" + errorId;
		}
		return model.des + " 错误码:" + model.id;
	}
	
	public static string UploadShareImage(Texture2D t2d)
	{
		// The file name is the MD5 hash of the user id joined with the current UTC timestamp, so
		// names differ across timestamps. It is returned so the caller can refer to the uploaded
		// picture.
		var mdString = MiscUtils.GetMd5Hash(UserInfoModel.Instance.userId + MiscUtils.GetTimeStampByDateTime(DateTime.UtcNow));

		MessageProcessor.SendMessage(
			new Msg_C2S()
			{
				protoId = ProtoId.SHARE_PIC_STORE_C2S,
				sharePicStore_C2S = new SharePicStore_C2S()
				{
					fileName = mdString,
					fileBytes = t2d.EncodeToJPG()
				}
			},false);

		return mdString;
	}

	public static void ExitLogin()
	{
		// The socket client is ended by destroying its GameObject, then the login state is cleared
		// and the login page opened.
		if (SocketClient.Instance)
		{
			GameObject.Destroy(SocketClient.Instance.gameObject);
		}
		UserInfoModel.Instance.ClearLoginState();
		PageManager.Instance.OpenPage<LoginPage>();
	}
	
    
    /// <summary>
    /// 同步服务器时间
    /// </summary>
    public static void SyncServerTime(bool isFocus)
    {
        // A game-date request is sent only when focus returns while a game page is current and
        // none of the five game-over nodes is open, so only a match still in progress resyncs.
        if (PageManager.Instance.CurrentPage is GamePageBase && !NodeManager.GetNode<GameOverBattleNode>() &&
            !NodeManager.GetNode<GameOverChallengeNode>() && !NodeManager.GetNode<GameOverCollegeDelegationNode>() &&
            !NodeManager.GetNode<GameOverRankingNode>() && !NodeManager.GetNode<GameOverGroupMatchesNode>() && isFocus)
        {
            MessageProcessor.SendMessage(new Msg_C2S()
            {
                protoId = ProtoId.REQUEST_GAME_DATE_C2S,
                requestGameDate_C2S = new RequestGameDate_C2S()
                {
                    gameRecordId = GameManager.Instance.gameRecordId
                }
            }, false);
        }
    }
	
	
	private static string[] illicitTxtDlls;
	/// <summary>
	/// 是否含有屏蔽信息
	/// </summary>
	public static bool IsIllicitContent(string content)
	{
		// The blocked list is one '|'-separated string, split once and cached.
		if (illicitTxtDlls == null)
		{
            var strings = BundleManager.Instance.GetJson("IllicitTxtConfig", "Common");
			illicitTxtDlls = strings.Split('|');
		}
		
		foreach (var s in illicitTxtDlls)
		{
			// Any entry found as a substring counts. For list a|bc and content xbcx, IndexOf finds
			// bc at 1, so the alert tip opens and true is returned without checking later entries.
			if (content.IndexOf(s) >= 0)
			{
                TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("100300011"));
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 发送消息，获取用户的人生记录
	/// </summary>
	/// <param name="currentPage"> 当前页</param>
	/// <param name="limit"> 每页数量</param>
	/// <param name="userId"> 用户的OpenId</param>
	public static void SendMessageRequestUserLifeRecord(int currentPage, int limit, string userId)
	{
		var msg = new Msg_C2S()
		{
			protoId = ProtoId.REQUEST_USER_LIFE_RECORD_C2S,
			requestUserLifeRecord_C2S = new RequestUserLifeRecord_C2S()
			{
				currentPage = currentPage,
				limit = limit,
				userId = userId,
			}
		};
		MessageProcessor.SendMessage(msg, true);
	}

	/// <summary>
	/// 发送消息 获取其他玩家的信息
	/// </summary>
	/// <param name="_userId">_user identifier.</param>
	public static void SendMessageGetOtherUserInfo(string _userId)
	{
		var msg = new Msg_C2S()
		{
			protoId = ProtoId.GET_OTHER_USER_INFO_C2S,
			getOtherUserInfo_C2S = new GetOtherUserInfo_C2S()
			{
				userId = _userId
			}
		};
		MessageProcessor.SendMessage(msg,true);
	}

	/// <summary>
	/// 发送消息获取其他玩家的脑力值
	/// </summary>
	/// <param name="_userId">_user identifier.</param>
	public static void SendMessageGetOtherBrainValue(int _userId)
	{
		// Unlike GetOtherUserInfo, this request takes the user id as an int.
		var msg = new Msg_C2S()
		{
			protoId = ProtoId.GET_BRAIN_VALUE_C2S,
			getBrainValue_C2S = new GetBrainValue_C2S()
			{
				userId = _userId
			}
		};
		MessageProcessor.SendMessage(msg,true);
	}
}
