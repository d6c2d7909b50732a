/*
 * Drives a panel of challenge items that has a refresh countdown and draw buttons. Init binds
 * share callbacks, three server message listeners and the button clicks. SetActive(true) then
 * requests the topic list and starts the countdown. Server replies fill the items, set the cost,
 * free count, reset time and gray masks, and relabel a started task. Update runs the countdown,
 * which re-requests topics and consumption info when it reaches zero, and a frame-counted lock
 * that re-enables the draw buttons after a click.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class SchoolDelegatePage : MonoBehaviour
{
    public CollegeTaskNode BaseNode;
    public CommonAnimation CommonAnimation;
    public GameObject openDescribeBtn;
    public MultilingualText openDescribe;
    public GameObject shareAddBtn;
    public GameObject normalRandomDrawBtn;
    public GameObject payRandomDrawBtn;
    public CommonAnimation normalRandomDrawBtnAnim;
    public CommonAnimation payRandomDrawBtnAnim;
    public Text canUseCountTxt;
    public Text cutDownRefreshTime;
    public Text costCount;
    public Image costIcon;
    [HideInInspector]
    public float CurTime;
    /// <summary>
    /// Gates OnTimer in Update; InitBaseData and ShowTaskConsump set it true, and it turns false
    /// when the countdown hits zero.
    /// </summary>
    public bool isTimer;
    /// <summary>
    /// Free draws from the last consumption reply; zero switches the page to the pay button.
    /// </summary>
    private int canUseCountCommon;
    private string detailTxt;
    private SchoolDelegateItem temp;
    /// <summary>
    /// Set by the draw clicks so that only the next topic-list reply after a draw plays the item
    /// animations; every reply clears it.
    /// </summary>
    bool IsClickRandomDrawBtn;
    bool isClickBtn;
    /// <summary>
    /// Counted in Update calls, that is frames, not seconds.
    /// </summary>
    float initTimer;
    float timer;
    public SelfInfo SelfInfo;
    public GameObject CommonSharePanl;
    /// <summary>
    /// InitChallenages indexes this list by topic position, and requests ask for Count topics, so a
    /// reply must not hold more topics than there are items.
    /// </summary>
    public List<SchoolDelegateItem> challenagesItemList = new List<SchoolDelegateItem>();
    /// <summary>
    /// Must run before SetActive(true), since it binds the message listeners; each call adds
    /// another pair of share callbacks.
    /// </summary>
    public void Init(CollegeTaskNode collegeTaskNode)
    {
        BaseNode = collegeTaskNode;
        BindListener();
        BindMsgEvent();
        BtnClick();

        detailTxt = MultilingualManager.Instance.GetTextDescribeFromId("250200017");
        // Only a 64-length shortened form is shown inline, while the full text is kept in
        // detailTxt for the help popup.
        openDescribe.text = MiscUtils.ReduceStringToLength(detailTxt, 64);
        IsClickRandomDrawBtn = false;

        initTimer = 150.0f;
        timer = initTimer;
    }
    public void SetActive(bool isActivity)
    {
        gameObject.SetActive(isActivity);
        if (isActivity)
        {
            SendMassageChallengeListNormal();
            InitBaseData();
            if (CommonAnimation)
            {
                CommonAnimation.isFoward = true;
                CommonAnimation.pointEndAction = null;
                CommonAnimation.Play();
            }
            SelfInfo.Refresh();
        }
        else
        {
            if (CommonAnimation)
            {
                CommonAnimation.isFoward = false;
                CommonAnimation.pointEndAction = () => { gameObject.SetActive(false); };
                CommonAnimation.Play();
            }
            ResetStartAnim();
        }
    }
    void Update()
    {
        if (isTimer)
        {
            OnTimer();
        }
        if (isClickBtn)
        {
            LimitBtnClick();
        }
    }
    void InitBaseData()
    {
        isTimer = true;
    }
    void BtnClick()
    {
        UGUIEventListener.Get(shareAddBtn, "BtnClick").onClick = ShareAddClick;
        UGUIEventListener.Get(payRandomDrawBtn, "BtnClick").onClick = (GameObject a) => { PayRandomDrawBtnClick(); };
        UGUIEventListener.Get(normalRandomDrawBtn, "BtnClick").onClick = (GameObject a) => { NormalRandomDrawBtnClick(); };
        UGUIEventListener.Get(openDescribeBtn, "BtnClick").onClick = HelpBtnClick;
    }
    void BindListener()
    {
        ShareManager.Instance.shareWechatCallback += (WechatErrorCode f) =>
        {
            // Unity's overloaded bool check makes the callback do nothing once this page is
            // destroyed, because the lambda stays attached to ShareManager.
            if (this)
            {
                ShareSuccessCallBack();
            }
        };
        ShareManager.Instance.shareQQCallback += (QQErrorCode f) =>
        {
            if (this)
            {
                ShareSuccessCallBack();
            }
        };
    }
    void BindMsgEvent()
    {
        // Listeners are registered against this gameObject.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.CHALLENGE_TOPIC_LIST_S2C, ShowChallengeTopicList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COLLEGE_TASK_CONSUMPTION_S2C, ShowTaskConsump);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.COLLEGE_DELEGATION_START_TASK_S2C, CollegeDelegationStartTask);
    }
    public void Close()
    {
    }
    void HelpBtnClick(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500005", detailTxt);
    }
    public void InitChallenages(List<ChallengeTopic> ChallengeTopicList)
    {
        for (int i = 0; i < ChallengeTopicList.Count; i++)
        {
            temp = challenagesItemList[i].GetComponent<SchoolDelegateItem>();
            temp.InitChallengesInfo(ChallengeTopicList[i]);
        }
    }
    public void JudgeRefreshBtnStation()
    {
        // With zero free draws only the pay button is shown; otherwise only the normal button is
        // shown.
        if (canUseCountCommon == 0)
        {
            normalRandomDrawBtn.SetActive(false);
            payRandomDrawBtn.SetActive(true);
        }
        else
        {
            normalRandomDrawBtn.SetActive(true);
            payRandomDrawBtn.SetActive(false);
        }
    }
    public void SetGrayMask(bool isSetMask)
    {
        for (int i = 0; i < challenagesItemList.Count; i++)
        {
            challenagesItemList[i].grayMaskBtn.SetActive(isSetMask);
            challenagesItemList[i].challengeBtn.SetActive(!isSetMask);
        }
    }
    void ShareAddClick(GameObject go)
    {
        CommonSharePanl.SetActive(true);
        // The share panel is enabled so the next-frame screenshot includes it, then hidden before
        // the share node opens with that capture.
        UIUtils.PrintScreenNextFrame((Texture2D texture2d) =>
        {
            CommonSharePanl.SetActive(false);
            ShareNode.OpenSharePanelForPrintScreen(go.name + "SchoolDelegate", texture2d, "450200006", "450200007");
        });
    }
    void ShareSuccessCallBack()
    {
        // Re-requests consumption info so the free count and cost shown are refreshed.
        SendMassageTaskConsume();
    }
    void NormalRandomDrawBtnClick()
    {
        isClickBtn = true;
        IsClickRandomDrawBtn = true;
        SendMassageChallengeList();
        SendMassageTaskConsume();
        // Stays disabled until LimitBtnClick has counted the timer down to zero.
        normalRandomDrawBtn.GetComponent<Button>().interactable = false;
        // This uses the free count from the previous reply; ShowTaskConsump checks it again when
        // the new count arrives.
        JudgeRefreshBtnStation();
    }
    void PayRandomDrawBtnClick()
    {
        isClickBtn = true;
        IsClickRandomDrawBtn = true;
        SendMassageChallengeList();
        SendMassageTaskConsume();
        payRandomDrawBtn.GetComponent<Button>().interactable = false;
    }
    void LimitBtnClick()
    {
        // The timer starts at 150 and decrements once per frame, so both buttons re-enable on the
        // 150th Update after a click. A second click during the lock does not restart the count.
        timer--;
        if (timer == 0)
        {
            normalRandomDrawBtn.GetComponent<Button>().interactable = true;
            payRandomDrawBtn.GetComponent<Button>().interactable = true;
            timer = initTimer;
            isClickBtn = false;
        }
    }
    void StartAnim()
    {
        for (int i = 0; i < challenagesItemList.Count; i++)
        {
            SchoolDelegateItem sd = challenagesItemList[i].GetComponent<SchoolDelegateItem>();
            sd.btnCommonAnimation.Play();
            sd.CommonAnimation.Play();
            // Each grayMaskBtn needs a child named "Text"; the loop relies on Find locating it.
            sd.grayMaskBtn.transform.Find("Text").GetComponent<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("250200009");
        }
    }
    void ResetStartAnim()
    {
        for (int i = 0; i < challenagesItemList.Count; i++)
        {
            SchoolDelegateItem sd = challenagesItemList[i].GetComponent<SchoolDelegateItem>();
            sd.btnCommonAnimation.Stop();
            sd.CommonAnimation.Stop();
            sd.bgImg.transform.localRotation = Quaternion.identity;
            // Restores the rotation and button position so the next StartAnim starts from the same
            // layout.
            sd.btnCommonAnimation.gameObject.transform.localPosition = new Vector3(-136, 0, 0);
        }
    }
    public void ShowPayCount(int payTypeId, int count)
    {
        Sprite icon;
        // The icon is looked up with item type "0" for every cost type.
        icon = PropManager.Instance.GetIcon(payTypeId.ToString(), "0");
        costIcon.sprite = icon;
        costCount.text = count.ToString();
    }
    void OnTimer()
    {
        // When it reaches zero the countdown stops and both requests are sent; the consumption
        // reply restarts it with the new reset time.
        if (CurTime <= 0)
        {
            CurTime = 0;
            isTimer = false;

            SendMassageChallengeListNormal();
            SendMassageTaskConsume();
        }
        else
        {
            CurTime -= Time.deltaTime;
        }
        // The remaining time is truncated to whole seconds, so 3.7 is shown as 3.
        SetCutDownTimer((int)CurTime);
    }
    public void SetCutDownTimer(int timer)
    {
        cutDownRefreshTime.text = UIUtils.GetTimeStrToHMS(timer);
    }
    public void SendMassageChallengeListNormal()
    {
        var msg = new Msg_C2S
        {
            protoId = ProtoId.CHALLENGE_TOPIC_LIST_C2S,
            challengeTopicList_C2S = new ChallengeTopicList_C2S
            {
                length = challenagesItemList.Count,
            }
        };
        MessageProcessor.SendMessage(msg, true);
    }
    public void SendMassageChallengeList()
    {
        var msg = new Msg_C2S
        {
            protoId = ProtoId.UPDATE_COLLEGE_TASK_LIST_C2S,
            updateCollegeTaskList_C2S = new UpdateCollegeTaskList_C2S
            {
                length = challenagesItemList.Count,
            }
        };
        MessageProcessor.SendMessage(msg, true);
    }
    public void SendMassageTaskConsume()
    {
        // The consumption request carries only its proto id and no body.
        MessageProcessor.SendMessage(ProtoId.COLLEGE_TASK_CONSUMPTION_C2S, false);
    }
    void ShowChallengeTopicList(Msg_S2C msg)
    {
        var msggg = msg.challengeTopicList_S2C;
        InitChallenages(msggg.challengeTopics);
        // Animations play only for lists that a draw click triggered; lists from SetActive or the
        // countdown just refresh the items.
        if (IsClickRandomDrawBtn)
        {
            StartAnim();
        }
        IsClickRandomDrawBtn = false;
    }
    void ShowTaskConsump(Msg_S2C msg)
    {
        var msgg = msg.collegeTaskConsumption_S2C;
        ShowPayCount(msgg.costType, msgg.costNum);
        SetGrayMask(msgg.isMark);
        CurTime = msgg.nextResetTime;
        canUseCountCommon = msgg.freeTimes;
        canUseCountTxt.text = canUseCountCommon.ToString();
        if (msgg.freeTimes == 0)
        {
            // When no free draws remain, the animation on the share button's first child is
            // played.
            shareAddBtn.transform.GetChild(0).GetComponent<CommonAnimation>().Play();
        }
        isTimer = true;
        JudgeRefreshBtnStation();
    }
    void CollegeDelegationStartTask(Msg_S2C msg)
    {
        var msggg = msg.collegeDelegationStartTask_S2C;

        for (int i = 0; i < challenagesItemList.Count; i++)
        {
            // Only the item whose taskId matches gets the started label; SetGrayMask then sets
            // every item's mask from isSuccess.
            if (msggg.taskId == challenagesItemList[i].taskId)
            {
                challenagesItemList[i].grayMaskBtn.transform.Find("Text").GetComponent<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("250200010");
            }
        }
        SetGrayMask(msggg.isSuccess);
    }
}
