/*
 * Drives a leaderboard screen with six category tabs: it requests rankings from the server and
 * routes the replies into the pages or into a share screenshot. Init registers the two reply
 * listeners and the click handlers, and Open then selects the Brain tab. The Brain, Appellation,
 * Qualifying and College tabs go through TogglesClick into a WordRankPageItem, while SignUp and
 * Training go through ToggleClick into a ClassifyPage; both paths request data only when the page
 * has no rows yet. Update eases the tab strip's scrollbar toward a target set by tab clicks and
 * pointer releases.
 */
using DG.Tweening;
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class RankNode : Node {
    private ClassifyPage ClassifyPage;
    [HideInInspector]
    public WordRankPageItem WordRankPage;
    [HideInInspector]
    public RankType BaseRankType = RankType.Brain_World;
    [HideInInspector]
    public bool isClickShare = false;
    [HideInInspector]
    public bool isClickShareWithId = false;
    [HideInInspector]
    public int detialId = 0;
    /// <summary>
    /// Parent of the tab objects; only its child count is read, in Init.
    /// </summary>
    public GameObject tabContent;
    public GameObject helpBtn;
    public GameObject shareBtn;

    public GameObject TabFriend;
    public GameObject labParentTrans;
    public GameObject ToggleBrain;
    public GameObject ToggleAppelation;
    public GameObject ToggleQualifying;
    public GameObject ToggleSignUp;
    public GameObject ToggleTraining;
    public GameObject ToggleCollegeTask;
    public GameObject leftIcon;
    public GameObject rightIcon;

    public ScrollRect ScrollRect;
    [HideInInspector]
    public List<GameObject> ClearRanks;
    //---引入滑动特效------
    private bool mNeedMove = false;
    private float mTargetValue = 0f;
    public Scrollbar m_Scrollbar;
    /// <summary>
    /// Velocity that Mathf.SmoothDamp reads and writes between frames, so it must persist across
    /// Update calls.
    /// </summary>
    private float mMoveSpeed = 0;
    private const float SMOOTH_TIME = 0.08f;
    [HideInInspector]
    public RankSharePanl RankSharePanl;

    public override void Init() {
        base.Init();
        BindMsgEvent ();
        BtnClick ();
        // Unity's Scrollbar keeps its value within 0 to 1, so any child count of one or more puts
        // the strip at its far end.
        m_Scrollbar.value = tabContent.transform.childCount;
        // Default page, so that WordRankPage is set before any tab is clicked.
        WordRankPage = ToggleBrain.GetComponent<Tab>().targetPage.GetComponent<WordRankPageItem>();
    }

    public override void Open() {
        base.Open();
        ToggleBrain.GetComponent<Toggle>().isOn = true;
        // Loads the Brain tab directly rather than relying on the toggle, so each Open refreshes
        // it and recentres the strip.
        TogglesClick(ToggleBrain, RankType.Brain_World, RankToggleType.ToggleBrain);
    }

    //左右图标切换
    private void JudgeDirectionIcon()
    {
        // Exactly one arrow is active: the right one while the label parent's x is zero or more,
        // the left one while it is negative.
        rightIcon.SetActive(labParentTrans.transform.localPosition.x >= 0);
        leftIcon.SetActive(labParentTrans.transform.localPosition.x < 0);
    }


    private void BtnClick() {
        UGUIEventListener.Get(helpBtn, "BtnClick").onClick = HelpBtnClick;
        UGUIEventListener.Get(shareBtn, "BtnClick").onClick = (go) => {
            ShareBtnClick(BaseRankType);
        };

        // Text is looked up once, at bind time, and reused for every click on the friend tab.
        string tips = MultilingualManager.Instance.GetTextDescribeFromId("150100001");
        UGUIEventListener.Get(TabFriend, "BtnClick").onClick = (go) => {
            TipManager.Instance.OpenTip(TipType.SimpleTip, tips);
        };
        UGUIEventListener.Get(ToggleBrain, "BtnClick").onClick = (go) => {
            TogglesClick(ToggleBrain, RankType.Brain_World, RankToggleType.ToggleBrain);
        };
        UGUIEventListener.Get(ToggleAppelation, "BtnClick").onClick = (go) => {
            TogglesClick(ToggleAppelation, RankType.Appellation_World, RankToggleType.ToggleAppelation);
        };
        UGUIEventListener.Get(ToggleQualifying, "BtnClick").onClick = (go) => {
            TogglesClick(ToggleQualifying, RankType.Qualifying_World, RankToggleType.ToggleQualifying);
        };
        UGUIEventListener.Get(ToggleCollegeTask, "BtnClick").onClick = (go) => {
            TogglesClick(ToggleCollegeTask, RankType.College_World, RankToggleType.ToggleCollegeTask);
        };
        UGUIEventListener.Get(ToggleSignUp, "BtnClick").onClick = (go) => {
            // SignUp and Training use ToggleClick, the ClassifyPage path, rather than
            // TogglesClick.
            ToggleClick(ToggleSignUp, RankType.SignUpAll_World, RankToggleType.ToggleSignUp);
        };
        UGUIEventListener.Get(ToggleTraining, "BtnClick").onClick = (go) => {
            ToggleClick(ToggleTraining, RankType.TrainingAll_World, RankToggleType.ToggleTraining);
        };
    }
    //注册排行榜消息监听
    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.RANK_LIST_S2C, RankList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.RANK_LIST_WITH_ID_S2C, RankListWithId);
    }

    //帮助按钮点击
    private void HelpBtnClick(GameObject go) {
        HelpTipsNode.LoadHelpContent("450500003", "300100002");
    }

    public void StartAnima(CommonAnimation commonAnimation) {
        commonAnimation.Play();
    } 

    /// <summary>
    /// Makes the clicked tab's WordRankPageItem current, then loads its rows, plays its animation
    /// and scrolls the strip to the tab.
    /// </summary>
    private void TogglesClick(GameObject tab, RankType _RankType, RankToggleType RankToggleType) {
        WordRankPage = tab.GetComponent<Tab>().targetPage.GetComponent<WordRankPageItem>();
        BaseRankType = _RankType;
        WordRankPage.RankToggleType = RankToggleType;
        WordRankPage.Refresh();
        WordRankPage.ClearBrain();
        // Sends a 20-row request only if this page has no rows; otherwise the rows it already has
        // are shown again.
        JudgeIsSendRankMessage(_RankType);
        // Points the share panel at the same page, so a later share is taken from the tab now
        // selected.
        RankSharePanl.WordRankPageItem = tab.GetComponent<Tab>().targetPage.GetComponent<WordRankPageItem>();
        // Cancels a share still waiting for its reply, so that reply fills the page instead of
        // opening the share screen.
        isClickShare = false;
        StartAnima(WordRankPage.CommonAnimation);
        // Handlers are reassigned on every click: pressing stops the current ease, and releasing
        // snaps to the nearest stop.
        UGUIEventListener.Get(tab, "BtnClick").onDown = (go) => {
            mNeedMove = false;
        };
        UGUIEventListener.Get(tab, "BtnClick").onUp = OnPointUp;
        // The tab's object name must be an integer; a non-numeric name throws, and a number
        // outside 1 to 6 only logs an error.
        OnButtonClick(int.Parse(tab.name));
    }

    private void ToggleClick(GameObject tab, RankType rankType, RankToggleType type) {
        this.ClassifyPage = tab.GetComponent<Tab>().targetPage.GetComponent<ClassifyPage>();
        // Hides the drill-down list, so the category overview is shown first.
        this.ClassifyPage.pullDownWorkRnnkPage.gameObject.SetActive(false);
        BaseRankType = rankType;
        this.ClassifyPage.RankToggleType = type;
        // Also sets the shared word page's type, so a drill-down from this category is labelled
        // with it.
        WordRankPage.RankToggleType = type;
        this.ClassifyPage.Clear();
        isClickShareWithId = false;
        JudgeIsSendRankMessage(rankType);
        StartAnima(ClassifyPage.CommonAnimation);
        UGUIEventListener.Get(tab, "BtnClick").onDown = (go) => {
            mNeedMove = false;
        };
        UGUIEventListener.Get(tab, "BtnClick").onUp = OnPointUp;
        OnButtonClick(int.Parse(tab.name));
    } 

    private void OnPointUp(GameObject go) {
        // Snaps the released strip to one of six stops from 0 to 1 in steps of 0.2. For example,
        // 0.42 is above 0.35 and at most 0.5, so it gives 0.4.
        if (m_Scrollbar.value <= 0.125f) {
            mTargetValue = 0;
        } else if (m_Scrollbar.value <= 0.35f) {
            mTargetValue = 0.2f;
        } else if (m_Scrollbar.value <= 0.5f) {
            mTargetValue = 0.4f;
        } else if (m_Scrollbar.value <= 0.65f) {
            mTargetValue = 0.6f;
        } else if (m_Scrollbar.value <= 0.875f) {
            mTargetValue = 0.8f;
        } else {
            mTargetValue = 1f;
        }
        mNeedMove = true;
        // Starting from zero velocity keeps speed from a previous ease out of the snap.
        mMoveSpeed = 0;
    }

    //点击按钮滑动
    public void OnButtonClick(int value)
    {
        switch (value)
        {
            // Tab number n maps to the stop (n - 1) × 0.2, the same stops that OnPointUp uses.
            case 1: mTargetValue = 0; break;
            case 2: mTargetValue = 0.2f; break;
            case 3: mTargetValue = 0.4f; break;
            case 4: mTargetValue = 0.6f; break;
            case 5: mTargetValue = 0.8f; break;
            case 6: mTargetValue = 1f; break;
            default: Debug.LogError("!!!!!"); break;
        }
        mNeedMove = true;
    }

    void Update () {
        if (mNeedMove) {
            // Within 0.01 of the target the value is set exactly and easing stops, so SmoothDamp's
            // slow tail does not run for many frames.
            if (Mathf.Abs(m_Scrollbar.value - mTargetValue) < 0.01f) {
                m_Scrollbar.value = mTargetValue;
                mNeedMove = false;
                return;
            }
            // Eases over about SMOOTH_TIME (0.08 s), carrying the velocity in mMoveSpeed from
            // frame to frame.
            m_Scrollbar.value = Mathf.SmoothDamp(m_Scrollbar.value, mTargetValue, ref mMoveSpeed, SMOOTH_TIME); 

        }
    }

    #region 消息发送与接收
   //分享
	private void ShareBtnClick(RankType rankType)
	{
        // This flag makes the next RANK_LIST reply go to the share panel instead of the page. Tab
        // switches clear it, and RankList clears it once the share reply is handled.
        isClickShare = true;
        // Both "All" boards share the detailed board of their first listed category, while the
        // other boards share their top 5 rows.
        if (rankType == RankType.SignUpAll_World)
        {
            ShareAllWord(RankType.SignUp_World);
        }
        else if (rankType == RankType.TrainingAll_World)
        {
            ShareAllWord(RankType.Training_World);
        }
        else
        {
            if (isClickShareWithId)
            {
                SendMessageRankListID(detialId, rankType, 1, 5);
            }
            else
            {
                SendMessageRankList(rankType, 1, 5);
            }
        }
    }

    private void ShareAllWord(RankType rankType) {
        
        // If the overview is empty, detialId keeps its last value, which is 0 until something sets
        // it.
        if (ClassifyPage.classifyItemParent.transform.childCount > 0) {//该排行榜已下载有数据
            // The first row's first child must be named with the category id as an integer.
            detialId = int.Parse(ClassifyPage.classifyItemParent.transform.GetChild(0).GetChild(0).name);
        }
        SendMessageRankListID(detialId, rankType, 1, 5);
    }
    //不同的排行榜调用不同的发送消息方法
    public void JudgeIsSendRankMessage(RankType _RankType) {
        switch (_RankType)
        {
            case RankType.Brain_World:
            case RankType.Qualifying_World:
            case RankType.College_World:
            case RankType.Appellation_World:
                if (WordRankPage.ItemParent.childCount <= 0) SendMessageRankList(_RankType, 1, 20);
                else {
                    for (int i = 0; i < WordRankPage.ItemParent.childCount; i++) {
                        WordRankPage.ItemParent.GetChild(i).gameObject.SetActive(true);
                    }
                }
                break;
            case RankType.SignUpAll_World:
            case RankType.TrainingAll_World:
                // ClassifyPage is set by ToggleClick, which runs just before this call for these
                // two types.
                if (ClassifyPage.classifyItemParent.childCount <= 0) SendMessageRankList(_RankType, 1, 3);
                else {
                    for (int i = 0; i < ClassifyPage.classifyItemParent.childCount; i++) {
                        ClassifyPage.classifyItemParent.GetChild(i).gameObject.SetActive(true);
                    }
                }
                break;
            case RankType.SignUp_World:
            case RankType.Training_World:
                if (WordRankPage.ItemParent.childCount <= 0) SendMessageRankListID(detialId, _RankType, 1, 20);
                else {
                    for (int i = 0; i < WordRankPage.ItemParent.childCount; i++) {
                        WordRankPage.ItemParent.GetChild(i).gameObject.SetActive(true);
                    }
                }
                break;
        }
    }

    //发送带ID的请求
    public void SendMessageRankListID(int _rankId,RankType _rankType,int _page,int pageCount){
         MessageProcessor.SendMessage(new Msg_C2S {
             protoId = ProtoId.RANK_LIST_C2S,
			//根据ID请求各个细分排行榜
			rankList_C2S = new RankList_C2S
             {
                rankId = _rankId,
				rankType = _rankType,
				page = _page,
				pageCount = pageCount,
			},
		},
		 false);
         // Logs the detialId field, not the _rankId argument.
         UIUtils.Log("detialId:  " + detialId);
    }
    //发送请求
    public void SendMessageRankList(RankType _rankType,int _page,int _pageCount){
         MessageProcessor.SendMessage(new Msg_C2S {
             protoId = ProtoId.RANK_LIST_C2S,
			rankList_C2S = new RankList_C2S {
				rankType = _rankType,
				page = _page,
				pageCount = _pageCount,
			},
		},
		 false);
    }
    //接收服务器发来的消息（平常排行榜）
	public void RankList(Msg_S2C msg)
	{
        var rankList = msg.rankList_S2C;
        // Reached with the flag set when the share button was pressed and no tab switch has
        // cleared it; the flag is cleared before the panel is filled, so later replies go back to
        // the page.
        if (isClickShare == true) {
            isClickShare = false;
            RankSharePanl.InitData(rankList.ranks, rankList.currentUser);
            CutDownShareScreen();
        }
        else                   WordRankPage.InitRankList(rankList.ranks, rankList.currentUser);
	}
    //接收服务器发来的消息（分类排行榜）
	public void RankListWithId(Msg_S2C msg) 
	{
        var rankList = msg.rankListWithId_S2C;
        // Replies on this id always go to the current ClassifyPage, whatever isClickShare holds.
        ClassifyPage.InitClassifyItemList(rankList.userList);
	}

    public void ClearRankItem(){
		// The first call only creates the list; later calls destroy every tracked object and then
		// empty it, so no destroyed object stays listed.
		if(ClearRanks == null) {
			ClearRanks = new List<GameObject>();
		}else {
			for(int i = 0; i < ClearRanks.Count; i++) {
				UnityEngine.Object.Destroy(ClearRanks[i].gameObject);
			}
		}
		ClearRanks.Clear();
	}

    //开启分享界面
   private void CutDownShareScreen() {
        // The panel is active only until the screenshot callback runs, so it appears in the
        // captured image but not on screen afterwards.
        RankSharePanl.gameObject.SetActive(true);
        UIUtils.PrintScreenNextFrame((Texture2D texture2d) => {
            RankSharePanl.gameObject.SetActive(false);
            // The captured texture goes to the share screen under a key built from the share
            // button's name.
            ShareNode.OpenSharePanelForPrintScreen(shareBtn.name+"RankType", texture2d, "450200018", "450200019");
        });
    }
    #endregion
}
