/*
 * Runs a user profile screen that shows either the local user or another user, split into info,
 * brain and VIP tabs. Init wires every button and subscribes to the user model's change event,
 * which pushes each new model into RefreshUserInfo to fill the texts, head image, rank and privacy
 * state. Tab clicks all go through ClickTargetPage, which ignores repeat clicks and then redraws
 * brain stats, sends VIP requests or loads the track tab. Brain values arrive through
 * GetBrainValue and are cached, so Open and the brain tab can redraw them later.
 */
using System;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;


[Hotfix(HotfixFlag.Stateless)]
public class UserInfoNode : Node
{
    public Text title;
    public Text vipLevelTxt;
    public Text currentName;
    public Text ageText;
    public Image vipIcon;
    public RoleHead roleHead;
    public RankingLevelItmp RankingLevelItmp;
    public GameObject ToggleVip;
    public GameObject ToggleBrain;
    public GameObject ToggleInfo;
    public GameObject helpBtn;
    public GameObject modificationBtn;
    public GameObject resetHeadBtn;
    public ModifyPanl ModifyPanl;
    public ResetHeadPanl ResetHeadPanl;
    public VIPNode VIPPage;
    public InfoPage InfoPage;
    public RawImage rawImage;
    public InputField signInuput;

    public Text nickNameText;
    public Text posText;
    public Text phoneText;
    public Text userId;
    public Text brainValueText;
    public Text reasoningText;
    public Text computingText;
    public Text reactionText;
    public Text attentionText;
    public Text memoryText;
    public Text spaceImagineText;
    public GameObject btnUpdatePhone;
    public GameObject btnShareBrain;
    public BrainCreater Brain;
    public GameObject brainSharePnl;

    public GameObject topInfoMask;
    public GameObject vipContentMask;
    public GameObject trackMask;

    /// <summary>
    /// Stays null until GetBrainValue is called, and RefreshBrain draws nothing while it is null.
    /// </summary>
    BrainValue brainValue;
    /// <summary>
    /// Set by RefreshUserInfo; while it is null or empty the info tab falls back to the local
    /// user's id.
    /// </summary>
    private string _userId;

    /// <summary>
    /// Starts at the enum's default value, so a click on the tab equal to that value is ignored
    /// until another tab has been chosen.
    /// </summary>
    CurSelectTab CurSelectTab;
    
    public UserInfoNode()
    {
    }
    public override void Init()
    {
        base.Init();
        BtnClick();
        BindListener();
    }

    public override void Open()
    {
        base.Open();
        ToggleInfo.GetComponent<Tab>().isOn = true;

        // Redraws the brain stats from the cached values, if any have arrived yet.
        RefreshBrain();
    }

    public override void Close(bool isOpenLast = true)
    {
        base.Close(isOpenLast);
    }

    /// <summary>
    /// A match with the local user's id shows the share, modify, VIP and privacy controls and hides
    /// the three masks; any other id does the reverse.
    /// </summary>
    public void IsOtherUserPage(string userId)
    {
        bool isSelf = userId == UserInfoModel.Instance.userId;
        btnShareBrain.SetActive(isSelf);
        modificationBtn.SetActive(isSelf);
        ToggleVip.SetActive(isSelf);
        InfoPage.privacyDropDown.gameObject.SetActive(isSelf);
        topInfoMask.SetActive(!isSelf);
        vipContentMask.SetActive(!isSelf);
        trackMask.SetActive(!isSelf);
    }

    /// <summary>
    /// Placeholder texts replace an empty signature or phone only on another user's page, so the
    /// owner's own empty signature stays blank for editing.
    /// </summary>
    void IsOtherUserPageShow(UserInfoModel userInfo)
    {
        if (userInfo.userId != UserInfoModel.Instance.userId && string.IsNullOrEmpty(userInfo.personalitySignature))
        {
            signInuput.text = MultilingualManager.Instance.GetTextDescribeFromId("450100057");
        }
        if (userInfo.userId != UserInfoModel.Instance.userId && string.IsNullOrEmpty(userInfo.phone))
        {
            phoneText.text = MultilingualManager.Instance.GetTextDescribeFromId("450600034");
        }
        if (userInfo.userId == UserInfoModel.Instance.userId)
        {
            title.text = MultilingualManager.Instance.GetTextDescribeFromId("350100001");
        }
        else
        {
            title.text = MultilingualManager.Instance.GetTextDescribeFromId("350400008");
        }
    }

    /// <summary>
    /// A null model changes nothing; the nickname must be set before the modify button is placed,
    /// because the button's offset is measured from that text.
    /// </summary>
    public void RefreshUserInfo(UserInfoModel userInfo)
    {
        if (null == userInfo)
        {
            return;
        }

        _userId = userInfo.userId;
        userId.text = string.Format("ID：{0}", userInfo.userId);
        signInuput.text = userInfo.personalitySignature;
        posText.text = userInfo.city;
        // Trims the nickname to 13 through the shared helper before it is shown and measured.
        nickNameText.text = RuntimeTool.ReduceNickNameToLength(userInfo.nick, 13);
        // The button sits 10 units past the measured text width: a name measuring 120 puts it at x
        // = 130.
        modificationBtn.GetComponent<RectTransform>().anchoredPosition = new UnityEngine.Vector2(GetCharactersLen(nickNameText.text) + 10, 0);
        var level = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), userInfo.currentNameLevel);
        currentName.text = string.Format("{0} {1}", userInfo.currentName, level);
        SetSexColor(userInfo.sex);
        // With no stored age, the caption currently shown by the edit panel's age dropdown is used
        // instead.
        if (string.IsNullOrEmpty(userInfo.age))
        {
            ageText.text = ModifyPanl.selectAgeDropDown.captionText.text;
        }
        else
        {
            ageText.text = userInfo.age;
        }
        
        GetHeadImage(userInfo);
        // Init runs before SetInfo so the rank item is set up before it receives the level values.
        RankingLevelItmp.Init();
        RankingLevelItmp.SetInfo(userInfo.battleLevel, userInfo.battleLevelNum);

        #region 绑定手机号文字状态
        SetBindPhoneTipTextStatus(userInfo);
        #endregion

        InfoPage.JudgePrivacyType(userInfo.userId, userInfo.PrivacyType, userInfo.isFriends);

        // Runs last because it may overwrite the signature and phone texts set above with
        // placeholders.
        IsOtherUserPageShow(userInfo);
    }
    /// <summary>
    /// A sprite already known to RuntimeTool is shown at once; otherwise the image is downloaded in
    /// a coroutine on PageManager, and a failed download falls back to "default_head" from the
    /// "Common" bundle.
    /// </summary>
    public void GetHeadImage(UserInfoModel userInfo)
    {
        Sprite sp = RuntimeTool.GetHeadSprite(userInfo.headImgUrl);
        if (sp)
        {
            Sprite headImg = sp;
            roleHead.ShowHead(currentName.text, userInfo.vipLevel, userInfo.userId, userInfo.nick, headImg, userInfo.battleLevel, userInfo.sex);
        }
        else
        {
            PageManager.Instance.StartCoroutine(MiscUtils.DownloadImage(userInfo.headImgUrl, (s) =>
            {
                Sprite headImg;
                if (s)
                {
                    headImg = s;
                }
                else
                {
                    headImg = BundleManager.Instance.GetSprite("default_head", "Common");
                }
                // Reads currentName.text when the download finishes, so it shows whatever title
                // text is current at that moment.
                roleHead.ShowHead(currentName.text, userInfo.vipLevel, userInfo.userId, userInfo.nick, headImg, userInfo.battleLevel, userInfo.sex);
            }));
        }      
    }

    /// <summary>
    /// Only the values 0, 1 and -1 tint the Image on the age text's parent; any other value leaves
    /// its color as it was.
    /// </summary>
    public void SetSexColor(int sex)
    {
        switch (sex)
        {
            //男
            case 0:
                ageText.transform.parent.GetComponent<Image>().color = new UnityEngine.Color(0f, 178f / 255f, 1f);
                break;
            //女
            case 1:
                ageText.transform.parent.GetComponent<Image>().color = new UnityEngine.Color(245f / 255f, 91f / 255f, 150f / 255f);
                break;
            case -1:
                ageText.transform.parent.GetComponent<Image>().color = new UnityEngine.Color(183f / 255f, 137f / 255f, 243f / 255f);
                break;
        }
    }
    private void SetBindPhoneTipTextStatus(UserInfoModel userInfo)
    {
        if (!string.IsNullOrEmpty(userInfo.phone))
        {
            // Masks the middle four of each 3-4-4 digit run, so "12345678901" is shown as
            // "123****8901"; a number that doesn't match is shown unchanged.
            btnUpdatePhone.transform.Find("PhoneText").GetComponent<Text>().text = System.Text.RegularExpressions.Regex.Replace(userInfo.phone, "(\\d{3})\\d{4}(\\d{4})", "$1****$2");
            return;
        }
        btnUpdatePhone.transform.Find("PhoneText").GetComponent<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("350100012");
    }
    /// <summary>
    /// The Unity null check skips a missing animation; clearing scaleEndAction keeps a callback
    /// from an earlier play from firing at the end.
    /// </summary>
    private void OpenAnim(CommonAnimation CommonAnimation)
    {
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = true;
            CommonAnimation.scaleEndAction = null;
            CommonAnimation.Play();
        }
    }
    /// <summary>
    /// Each handler is assigned rather than added to onClick.
    /// </summary>
    void BtnClick()
    {
        //修改资料
        UGUIEventListener.Get(modificationBtn, "BtnClick").onClick = (GameObject a) =>
        {
            ModifyPanl.gameObject.SetActive(true);
            OpenAnim(ModifyPanl.CommonAnimation);
        };

        //恢复默认头像
        UGUIEventListener.Get(resetHeadBtn, "BtnClick").onClick = (GameObject a) =>
        {
            ResetHeadPanl.gameObject.SetActive(true);
            OpenAnim(ResetHeadPanl.CommonAnimation);
        };
        //绑定手机号
        UGUIEventListener.Get(btnUpdatePhone, "BtnClick").onClick = (GameObject a) =>
        {
            NodeManager.OpenNode<BindPhoneNode>();
        };

        // 分享脑力  
        UGUIEventListener.Get(btnShareBrain, "BtnClick").onClick = PrintScreenAndShare;
        UGUIEventListener.Get(helpBtn, "BtnClick").onClick = HelpBtnClick;
        UGUIEventListener.Get(ToggleVip, "BtnClick").onClick = ToggleVipClick;
        UGUIEventListener.Get(ToggleInfo, "BtnClick").onClick = ToggleInfoClick;
        UGUIEventListener.Get(ToggleBrain, "BtnClick").onClick = ToggleBrainClick;
    }
    private void ToggleVipClick(GameObject go)
    {
        ClickTargetPage(CurSelectTab.VIPPAGE);
    }
    private void ToggleBrainClick(GameObject go)
    {
        ClickTargetPage(CurSelectTab.BRAINPAGE);
    }
    private void ToggleInfoClick(GameObject go)
    {
        ClickTargetPage(CurSelectTab.INFOPAGE);
    }
    /// <summary>
    /// Returns early when the same tab is clicked again, so no request or redraw is repeated.
    /// </summary>
    private void ClickTargetPage(CurSelectTab _curSelectTab)
    {
        if (CurSelectTab == _curSelectTab)
        {
            return;
        }
        CurSelectTab = _curSelectTab;


        if (CurSelectTab == CurSelectTab.BRAINPAGE)
        {
            RefreshBrain();
        }
        else if (CurSelectTab == CurSelectTab.VIPPAGE)
        {
            // Opening the VIP tab sends both VIP requests each time it becomes the selected tab.
            MessageProcessor.SendMessage(ProtoId.USER_VIP_INFO_C2S, false);
            MessageProcessor.SendMessage(ProtoId.VIP_STATUS_LIST_C2S, false);
        }
        else if (CurSelectTab == CurSelectTab.INFOPAGE)
        {
            // Without a loaded profile the local user's own track is requested.
            if (string.IsNullOrEmpty(_userId))
            {
                InfoPage.HonnoerTrackTabClick(UserInfoModel.Instance.userId);
            } else
            {
                InfoPage.HonnoerTrackTabClick(_userId);
            }           
        }
    }

    private void HelpBtnClick(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500003", "350100002");
    }

    private void BindListener()
    {
        // Finishing an edit of the signature field hands the final text to UpdateSign.
        signInuput.onEndEdit.AddListener(UpdateSign);
        UserInfoModel.Instance.userInfoChange += delegate (UserInfoModel userInfo)
        {
            // The Unity null check skips the refresh once this node's object is destroyed, since
            // the model still holds this handler.
            if (this)
            {
                RefreshUserInfo(userInfo);
            }
        };
    }

    //修改签名
    private void UpdateSign(string sign)
    {
        // Ending an edit with the signature unchanged sends nothing to the server.
        if (sign != UserInfoModel.Instance.personalitySignature)
        {
            var msg = new Msg_C2S { protoId = ProtoId.UPDATE_SIGN_C2S };
            msg.updateSign_C2S = new UpdateSign_C2S { sign = sign };
            MessageProcessor.SendMessage(msg, false);
        }
    }

    //获取头脑数值
    public void GetBrainValue(BrainValue _brainValue)
    {
        // Caches the values so later calls to Open or the brain tab can redraw them.
        brainValue = _brainValue;
        RefreshBrain();
    }

    /// <summary>
    /// Sums each character's advance at the label's font size and style, for example five glyphs of
    /// advance 12 give 60; an empty string gives 0.
    /// </summary>
    public int GetCharactersLen(string message)
    {
        var len = 0;
        Font ft = nickNameText.font;
        // Requests the glyphs first so GetCharacterInfo finds them in the font texture.
        ft.RequestCharactersInTexture(message, nickNameText.fontSize, nickNameText.fontStyle);
        CharacterInfo ch = new CharacterInfo();
        char[] chars = message.ToCharArray();
        foreach (char cc in chars)
        {
            ft.GetCharacterInfo(cc, out ch, nickNameText.fontSize);
            len += ch.advance;
        }
        return len;
    }

    //更新头脑属性
    public void RefreshBrain()
    {
        if (brainValue != null)
        {
            //头脑数值
            TextUtils.NumRollAnimation(brainValueText, brainValue.brainValue);
            TextUtils.NumRollAnimation(reasoningText, brainValue.reasoning);
            TextUtils.NumRollAnimation(computingText, brainValue.computing);
            TextUtils.NumRollAnimation(reactionText, brainValue.reaction);
            TextUtils.NumRollAnimation(attentionText, brainValue.attention);
            TextUtils.NumRollAnimation(memoryText, brainValue.memory);
            TextUtils.NumRollAnimation(spaceImagineText, brainValue.spaceImagine);

            // Passes rawImage by reference so Brain.Refresh can draw into it or replace it.
            Brain.Refresh(ref rawImage);
        }
    }

    //截屏并分享
    private void PrintScreenAndShare(GameObject go)
    {
        // The share panel is shown before the capture so it is part of the screenshot, then hidden
        // again once the texture has been taken on the next frame.
        brainSharePnl.SetActive(true);

        UIUtils.PrintScreenNextFrame((texture2d) =>
        {
            brainSharePnl.SetActive(false);
            // The share panel is named from the clicked button's name plus "UserInfo".
            ShareNode.OpenSharePanelForPrintScreen(go.name + "UserInfo", texture2d, "450200020", "450200021");
        });
    }
}
