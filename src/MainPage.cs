/*
 * Drives the main lobby page, keeping its gold, diamond, power, title and head displays in step
 * with the UserInfoModel singleton and wiring its buttons to open other nodes. Init runs once to
 * register the notice message listener and button handlers, fill the UI from the model, and start
 * either the new-player guide or the daily welcome node. Open and Close subscribe and unsubscribe
 * the model's change events, so the labels only follow model updates while the page is open. Most
 * buttons open nodes through a private helper that first sends a page-tracking message to the
 * server.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using protocol;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class MainPage : Page
{
    public RoleHead roleHead;

    [HideInInspector]
    public Text goldNumTxt;
    [HideInInspector]
    public Text powerNumTxt;
    [HideInInspector]
    public Text diamondNumTxt;

    //体力标记
    public GameObject powerMarkIcon;
    //新消息提示标记
    public GameObject newFriendMessageTip;

    //当前称号
    [HideInInspector]
    public Text currentName;
    //称号等级进度
    public Image nameProgress;
    //七日签到
    [HideInInspector]
    public GameObject btnSign;
    //商城按钮
    [HideInInspector]
    public GameObject btnStore;
    [HideInInspector]
    public GameObject btnMission;
    //匹配按钮
    [HideInInspector]
    public GameObject btnMatch;
    [HideInInspector]
    public GameObject btnGold;
    [HideInInspector]
    public GameObject btnGemstone;
    [HideInInspector]
    public GameObject btnPower;
    [HideInInspector]
    public GameObject btnRank;
    [HideInInspector]
    public GameObject btnSetting;
    [HideInInspector]
    public GameObject btnHead;
    [HideInInspector]
    public GameObject btnFriend;
    //书院、联盟战
    [HideInInspector]
    public GameObject btnCollege;
    [HideInInspector]
    public GameObject btnBattalCenter;
    //尚未开放的功能
    public List<GameObject> unfinishedFunctions = new List<GameObject>();

    public static bool IsGenAbility = true;



    /// <summary>
    /// The guide check runs after the UI is filled: if the guide has not been played, the floating
    /// NewGuideNode opens and the welcome node is skipped even on the first start of the day.
    /// </summary>
    public override void Init()
    {
        base.Init();
        BindMsgEvent();
        InitBtnClickEvent();
        RefreshUserInfo();
        ReflushSingUpState();     //体力领取
        ReflushPowerState();      //七日签到
        RefreshPower(UserInfoModel.Instance.currentPower, UserInfoModel.Instance.upLimitPower);
        if (!NewGuideManager.Instance.IsGuidePlayed)
        {
            NodeManager.OpenFloatNode<NewGuideNode>();
        }
        else
        {
            if (UserInfoModel.Instance.isTodayFirstStart)
                NodeManager.OpenNode<WelcomeNode>();
        }

    }

    /// <summary>
    /// BindListener here pairs with UnBindListener in Close; calling Open twice without Close would
    /// add each handler twice, so a model change would refresh the labels twice.
    /// </summary>
    public override void Open()
    {
        base.Open();
        BindListener();
        ShowNewMessageTip();
    }

    public override void Close()
    {
        base.Close();
        UnBindListener();
    }


    #region 事件监听

    private void BindListener()
    {
        UserInfoModel.Instance.userPowerChange += RefreshPower;

        UserInfoModel.Instance.userInfoChange += OnUserInfoChange;
        UserInfoModel.Instance.goldChange += OnGoldChange;
        UserInfoModel.Instance.diamondChange += OnDiamondChange;

    }

    private void UnBindListener()
    {
        UserInfoModel.Instance.userPowerChange -= RefreshPower;

        UserInfoModel.Instance.userInfoChange -= OnUserInfoChange;
        UserInfoModel.Instance.goldChange -= OnGoldChange;
        UserInfoModel.Instance.diamondChange -= OnDiamondChange;
    }

    private void OnUserInfoChange(UserInfoModel userInfo)
    {
        // Unity's bool conversion is false for a destroyed component, so an event arriving after
        // the page object is gone changes nothing.
        if (this)
        {
            RefreshUserInfo();
        }
    }

    private void OnGoldChange(ulong goldNum)
    {
        if (this)
        {
            goldNumTxt.text = goldNum.ToString();
        }
    }

    private void OnDiamondChange(ulong diamondNum)
    {
        if (this)
        {
            diamondNumTxt.text = diamondNum.ToString();
        }
    }

    #endregion

    #region MsgEvent
    private void BindMsgEvent()
    {
        // The listener is registered against this page's gameObject, and incoming NOTICE_S2C
        // messages are handed straight to NoticeNode.ShowNotice.
        MessageEventPoolManager.AddMessageListener(this.gameObject, ProtoId.NOTICE_S2C, NoticeNode.ShowNotice);
    }
    #endregion




    #region functions

    private void InitBtnClickEvent()
    {

        UGUIEventListener.Get(btnSetting, "BtnClick").onClick = a => OpenNode<SettingNode>();

        UGUIEventListener.Get(btnSign, "BtnClick").onClick = a => OpenNode<SingInOnWeekNode>();
        
        UGUIEventListener.Get(btnStore, "BtnClick").onClick = a =>
        {
            //发送打点消息
            OpenStoreNodeWithDifferentType(BaseType.PROP);
        };
        UGUIEventListener.Get(btnFriend, "BtnClick").onClick = a =>
        {
            //发送打点消息
            OpenNode<FriendNode>();
        };
        UGUIEventListener.Get(btnRank, "BtnClick").onClick = a => OpenNode<RankNode>();

        // This button and the battle centre button call static openers directly instead of
        // OpenNode, so no tracking message is sent for them.
        UGUIEventListener.Get(btnCollege, "BtnClick").onClick = a =>
        {
            CollegeTaskNode.OpenCollegeTask(CollegeTaskNode.TASKTYPE.NONE, GameManager.Instance.brainType);
        };

        UGUIEventListener.Get(btnBattalCenter, "BtnClick").onClick = a =>
        {
            BattleCentreNode.OpenBattleCentrePage(GameBattleType.QUALIFY);
        };

        UGUIEventListener.Get(btnHead, "BtnClick").onClick = BtnHeadClick;

        //金子
        UGUIEventListener.Get(btnGold, "BtnClick").onClick = a => OpenStoreNodeWithDifferentType(BaseType.GOLD_PACKAGE_TYPE);

        //钻石
        UGUIEventListener.Get(btnGemstone, "BtnClick").onClick = a => OpenStoreNodeWithDifferentType(BaseType.DIAMOND_PACKAGE_TYPE);

        UGUIEventListener.Get(btnPower, "BtnClick").onClick = PowerBtnClick;

        // Every object in the list gets the same handler, a simple tip showing the localized text
        // for id 150100001; the lambda does not use i, so the loop variable is not captured.
        for (int i = 0; i < unfinishedFunctions.Count; i++)
        {
            UGUIEventListener.Get(unfinishedFunctions[i], "BtnClick").onClick = a =>
            {
                TipManager.Instance.OpenTip(TipType.SimpleTip,
                                            MultilingualManager.Instance.GetTextDescribeFromId("150100001"));
            };
        }
    }

    /// <summary>
    /// Before opening the node it requests fresh user info and the life record with arguments 1 and
    /// 10 for the current user. It then points the node at the player's own id and brain value. The
    /// node is opened through NodeManager directly, so no tracking message is sent.
    /// </summary>
    private void BtnHeadClick(GameObject go)
    {
        MessageProcessor.SendMessage(ProtoId.GET_USER_INFO_C2S, false);
        RuntimeTool.SendMessageRequestUserLifeRecord(1, 10, UserInfoModel.Instance.userId);
        UserInfoNode userInfoNode = NodeManager.OpenNode<UserInfoNode>();
        userInfoNode.IsOtherUserPage(UserInfoModel.Instance.userId);  //重置成个人信息
        userInfoNode.GetBrainValue(UserInfoModel.Instance.brainValue);
    }

    /// <summary>
    /// The store is opened through the tracked OpenNode and then fetched again by type; if GetNode
    /// returns null, the store keeps its previous tab and _baseType.
    /// </summary>
    private void OpenStoreNodeWithDifferentType(BaseType baseType)
    {
        OpenNode<StoreNode>();
        StoreNode storeNode= NodeManager.GetNode<StoreNode>();
        if (storeNode)
        {
            storeNode._baseType = baseType;
            storeNode.JudgePageStatus(baseType);
        }
    }
    
    /// <summary>
    /// The static defaultState is set before the node opens: once the free power has been received
    /// it selects the exchange state, otherwise the free-claim state. The red mark is hidden on
    /// every click.
    /// </summary>
    private void PowerBtnClick(GameObject go)
    {
        if (UserInfoModel.Instance.isReceived)
        {
            PhysicalPowerNode.defaultState = FreeOrExchenge.PowerExchenge;
        }
        else
        {
            PhysicalPowerNode.defaultState = FreeOrExchenge.ReceivedFreePower;
        }
        OpenNode<PhysicalPowerNode>();
        powerMarkIcon.SetActive(false);
    }

    //发送打点消息后打开界面
    private T OpenNode<T>() where T : Node
    {
        // pageName is the type's full name, so OpenNode<RankNode>() reports "RankNode" before
        // NodeManager opens the node.
        MessageProcessor.SendMessage(new Msg_C2S
        {
            protoId = ProtoId.PLAYER_TRACK_C2S,
            playerTrack_C2S = new PlayerTrack_C2S { pageName = typeof(T).ToString() }
        }, false);
        return NodeManager.OpenNode<T>();
    }

    #endregion


    #region Update UI

    /// <summary>
    /// Pulls every value from the model on each call, so it works both at Init and on any
    /// userInfoChange regardless of what changed.
    /// </summary>
    public void RefreshUserInfo()
    {
        goldNumTxt.text = UserInfoModel.Instance.goldNum.ToString();
        diamondNumTxt.text = UserInfoModel.Instance.diamondNum.ToString();

        // Two separate title strings are built: nameLevel, such as "Knight Lv.3", goes to the head
        // widget, while the label uses the localized format text 250200001 filled with the level.
        string nameLevel = string.Format("{0} Lv.{1}", UserInfoModel.Instance.currentName, UserInfoModel.Instance.currentNameLevel);
        string nameStr = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), UserInfoModel.Instance.currentNameLevel.ToString());
        currentName.text = UserInfoModel.Instance.currentName + "  " + nameStr;
        nameProgress.fillAmount = UserInfoModel.Instance.nameProgress;
        roleHead.ShowHead(nameLevel, UserInfoModel.Instance.vipLevel, UserInfoModel.Instance.userId, UserInfoModel.Instance.nick, UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel, (int)UserInfoModel.Instance.sex);
        
    }

    //七日签到
    void ReflushPowerState()
    {
        btnSign.SetActive(!UserInfoModel.Instance.isSevenDaySign);
    }

    public void FinishSign()
    {
        // After a 2 second delay it stops the second CommonAnimation on the sign button and plays
        // the first along a path from the button's position to 3000 units above it. The button
        // must carry at least two CommonAnimation components, or the indexing throws.
        UIUtils.DelayExecuteAction(2f, () =>
        {
            CommonAnimation[] animationList = btnSign.GetComponents<CommonAnimation>();
            animationList[1].Stop();
            animationList[0].pointList.Clear();
            animationList[0].pointList.Add(btnSign.transform.position);
            animationList[0].pointList.Add(btnSign.transform.position + Vector3.up * 3000);
            animationList[0].Play();
        });
    }

    //体力领取
    void ReflushSingUpState()
    {
        // The red mark on the power button stays visible until the daily free power has been
        // received.
        powerMarkIcon.SetActive(!UserInfoModel.Instance.isReceived);
    }

    /// <summary>
    /// Used both from Init and as the userPowerChange handler; for example, level 30 and levelNum
    /// 120 show "30/120". The null check skips the update once the text component is gone.
    /// </summary>
    void RefreshPower(int level,int levelNum)
    {
        if (powerNumTxt)
        {
            powerNumTxt.text = string.Format("{0}/{1}", level, levelNum);
        }

    }

    /// <summary>
    /// This is static so it can be called when this page is not open. It sets the tip active if any
    /// message type in FriendManager has at least one entry, and it only touches the UI when the
    /// current page is a MainPage.
    /// </summary>
    public static void ShowNewMessageTip()
    {
        bool isExitReceiveMessage = false;
        foreach (UserMessageTypeEnum msgType in FriendManager.Instance.userMessages.Keys)
        {
            if (FriendManager.Instance.userMessages[msgType].Count > 0)
            {
                isExitReceiveMessage = true;
                break;
            }
        }
        MainPage mainPage = PageManager.Instance.CurrentPage as MainPage;
        if (mainPage)
        {
            mainPage.newFriendMessageTip.SetActive(isExitReceiveMessage);
        }
    }

    #endregion
}
