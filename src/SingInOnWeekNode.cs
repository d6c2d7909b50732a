using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

/// <summary>
/// The seven-day sign in of a node.
/// </summary>

[Hotfix]
public class SingInOnWeekNode : Node
{
    public CommonAnimation CommonAnimation;
    public GameObject closeBtn;
    public GameObject awardItemPfbMid;
    public GameObject AwardItemPfbTip;
    public GameObject receivedWindow;
    public GameObject todayWin;
    public GameObject extraWin;
    public Transform todayMParent;
    public Transform extraMParent;
    public Transform todayTParent;
    public Transform extraTParent;
    public GameObject todayTips;
    public GameObject extraTips;
    public GameObject receivedBtn;
    public GameObject hasReceivedBtn;
    public GameObject closeTodayBtn;
    public GameObject closeExtraBtn;
    private int todayAwardCount;
    private int extraAwardCount;
    [HideInInspector]
    public bool isFirstSignWeek;
    [HideInInspector]
    public bool isSuccess;
    [HideInInspector]
    public bool isToday;
    [HideInInspector]
    public bool isReceived;
    public List<DayAwareItem> dayAwareItemList;

    [HideInInspector]
    public List<GameObject> commonRewardsList;

    private GameObject todayMAwardItem;

    private GameObject showAwardItem;

    /// <summary>
    /// Init this mono.
    /// </summary>
    public override void Init()
    {
        base.Init();
        BindMsgEvent();
        BtnClick();
    }

    /// <summary>
    /// The button click.
    /// </summary>
    private void BtnClick()
    {
        UGUIEventListener.Get(receivedBtn, "BtnClick").onClick = go =>
        {
            SendMessageReceiveSevenDayReward();
        };

        UGUIEventListener.Get(closeBtn, "BtnPageChange").onClick = delegate (GameObject go)
        {
            Close();
        };
       
        UGUIEventListener.Get(closeTodayBtn, "BtnClick").onClick = CloseTodayBtnClick;
        UGUIEventListener.Get(closeExtraBtn, "BtnClick").onClick = CloseExtraBtnClick;

    }
    

    /// <summary>
    /// Opens the node, plays the animation and requests the reward list.
    /// </summary>	
    public override void Open()
    {
        base.Open();

        if (CommonAnimation)
        {
            CommonAnimation.isFoward = true;
            CommonAnimation.pointEndAction = null;
            CommonAnimation.Play();
        }
        SendMessageSevenDaySignRewardList();
    }
    
    /// <summary>
    /// Close this mono.
    /// </summary>
    public override void Close(bool isOpenLast = true)
    {
        // Teardown runs once the reverse animation ends; with no CommonAnimation set,
        // it runs at once.
        UnityAction teardown = () =>
            {
                base.Close(isOpenLast);
                ClearItem();
                // StopCoroutine is handed a fresh enumerator here, not the one StartCoroutine was
                // given, so a tip timer already running is not the one being stopped.
                StopCoroutine(CloseTodayTipsText());
                StopCoroutine(CloseExtraTipsText());
                var main = PageManager.Instance.CurrentPage as MainPage;
                // FinishSign runs only when the last claim reply reported success and the current
                // page is the main page.
                if (main && isSuccess)
                {
                    main.FinishSign();
                }
            };
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;
            CommonAnimation.pointEndAction = teardown;
            CommonAnimation.Play();
        }
        else
        {
            teardown();
        }
    }
	
    /// <summary>
    /// Binds the message event.
    /// </summary>
    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SEVEN_DAY_SIGN_REWARD_LIST_S2C, ShowSevenDaySignRewardList);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.RECEIVE_SEVEN_DAY_REWARD_S2C, ShowReceiveSevenDayReward);
    }

    /// <summary>
    /// Inits the challenages.
    /// </summary>
    /// <param name="awareItem">Aware item.</param>
    public void InitChallenages(List<SevenDaySignReward> awareItem)
    {
        for (int i = 0; i < awareItem.Count; i++)
        {
            // Assumes the server never sends more days than there are day items; a longer list
            // throws out of range on dayAwareItemList.
            DayAwareItem dayAwareItem = dayAwareItemList[i].GetComponent<DayAwareItem>();
            dayAwareItem.InitSingInInfo(awareItem[i]);
        }
    }

    /// <summary>
    /// Closes the today button click.
    /// </summary>
    /// <param name="go">Go.</param>
    private void CloseTodayBtnClick(GameObject go)
    {
        todayWin.SetActive(false);
        todayTips.SetActive(true);
        StartCoroutine(CloseTodayTipsText());

        if (extraAwardCount > 0)
        {
            extraWin.SetActive(true);
        }
        else
        {
            receivedWindow.SetActive(false);
        }
    }

    /// <summary>
    /// Closes the extra button click.
    /// </summary>
    /// <param name="go">Go.</param>
    private void CloseExtraBtnClick(GameObject go)
    {
        extraWin.SetActive(false);
        CloseTips();
        receivedWindow.SetActive(false);
    }

    /// <summary>
    /// Closes the today text.
    /// </summary>
    /// <returns>The today tips text.</returns>
    public IEnumerator CloseTodayTipsText()
    {
        // The tip hides two seconds after it is shown.
        yield return new WaitForSeconds(2);
        todayTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the tips.
    /// </summary>
    public void CloseTips()
    {
        if (todayTips.gameObject.activeSelf)
        {
            todayTips.gameObject.SetActive(false);
        }
        extraTips.SetActive(true);
        StartCoroutine(CloseExtraTipsText());
    }

    /// <summary>
    /// Closes the extra tips text.
    /// </summary>
    /// <returns>The extra tips text.</returns>
    public IEnumerator CloseExtraTipsText()
    {
        yield return new WaitForSeconds(2);
        extraTips.gameObject.SetActive(false);
    }

    /// <summary>
    /// Receiveds the success.
    /// </summary>
    /// <param name="isReceivedSuccess">If set to <c>true</c> is received success.</param>
    void ReceivedSuccess(bool isReceivedSuccess)
    {
        if (isReceivedSuccess)
        {
            // After a claim succeeds, the list is asked for again so the day items show the new
            // state.
            SendMessageSevenDaySignRewardList();
            // With no main reward, neither window opens, so extra rewards alone are never shown.
            if (todayAwardCount > 0)
            {
                todayWin.SetActive(true);
                receivedWindow.SetActive(true);
            }
        }
        else
        {
            UIUtils.Log("Failed to sign in today...");
        }
    }

    /// <summary>
    /// Sends the message seven day sign reward list.
    /// </summary>
    private void SendMessageSevenDaySignRewardList()
    {
        MessageProcessor.SendMessage(ProtoId.SEVEN_DAY_SIGN_REWARD_LIST_C2S, false);
    }

    /// <summary>
    /// Sends the message receive seven day reward.
    /// </summary>
    private void SendMessageReceiveSevenDayReward()
    {
        // Claiming sends true and the list request sends false; the flag is passed on to
        // MessageProcessor unchanged.
        MessageProcessor.SendMessage(ProtoId.RECEIVE_SEVEN_DAY_REWARD_C2S, true);
    }

    /// <summary>
    /// Shows the seven day sign reward list.
    /// </summary>
    /// <param name="msg">Message.</param>
    public void ShowSevenDaySignRewardList(Msg_S2C msg)
    {
        SevenDaySignRewardList_S2C seven = msg.sevenDaySignRewardList_S2C;
        InitChallenages(seven.sevenDaySignRewards);
    }

    /// <summary>
    /// Shows the receive seven day reward.
    /// </summary>
    /// <param name="msg">Message.</param>
    void ShowReceiveSevenDayReward(Msg_S2C msg)
    {
        // Reward items are built before the counts are stored, and both are set before
        // ReceivedSuccess reads todayAwardCount to decide whether the window opens.
        ReceiveSevenDayReward_S2C item = msg.receiveSevenDayReward_S2C;
        isSuccess = item.isSuccess;
        // The items are made even when isSuccess is false; they wait in commonRewardsList until
        // Close clears them.
        ExtraSingInAwardList(item.extraReward);
        MainSignInAward(item.mainReward);
        todayAwardCount = item.mainReward.Count;
        extraAwardCount = item.extraReward.Count;
        ReceivedSuccess(item.isSuccess);
    }

    /// <summary>
    /// Mains the sign in award.
    /// </summary>
    void MainSignInAward(List<CommonReward> commonReward)
    {
        for (int i = 0; i < commonReward.Count; i++)
        {
            // Each reward gets a large item and a tip item, and both are tracked so ClearItem can
            // destroy them.
            todayMAwardItem = Instantiate(awardItemPfbMid, todayMParent);
            MidSignInAward(todayMAwardItem, commonReward[i]);
            commonRewardsList.Add(todayMAwardItem);

            GameObject TodayTAwardItem = Instantiate(AwardItemPfbTip, todayTParent);
            TipsSignInAward(TodayTAwardItem, commonReward[i]);
            commonRewardsList.Add(TodayTAwardItem);
        }
    }

    /// <summary>
    /// Extras the sing in award list.
    /// </summary>
    /// <param name="commonRewards">Common rewards.</param>
    void ExtraSingInAwardList(List<CommonReward> commonRewards)
    {
        for (int i = 0; i < commonRewards.Count; i++)
        {
            showAwardItem = Instantiate(awardItemPfbMid, extraMParent);
            MidSignInAward(showAwardItem, commonRewards[i]);
            commonRewardsList.Add(showAwardItem);

            GameObject go = Instantiate(AwardItemPfbTip, extraTParent);
            TipsSignInAward(go, commonRewards[i]);
            commonRewardsList.Add(go);
        }
    }

    /// <summary>
    /// Mids the sign in award.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="commonReward">Common reward.</param>
    void MidSignInAward(GameObject item, CommonReward commonReward)
    {
        // Child order in the prefab is fixed: 1 is the icon, 2 the count and 3 the name.
        item.transform.GetChild(1).GetComponent<Image>().sprite = 
            PropManager.Instance.GetIcon(commonReward.itemId.ToString(), commonReward.itemType.ToString());
        item.transform.GetChild(2).GetComponent<Text>().text = commonReward.num.ToString();
        item.transform.GetChild(3).GetComponent<Text>().text = 
            PropManager.Instance.GetPropName(commonReward.itemId.ToString());
    }

    /// <summary>
    /// Tipses the sign in award.
    /// </summary>
    /// <param name="item">Item.</param>
    /// <param name="commonReward">Common reward.</param>
    void TipsSignInAward(GameObject item, CommonReward commonReward)
    {
        item.transform.GetChild(1).GetComponent<Image>().sprite = 
            PropManager.Instance.GetIcon(commonReward.itemId.ToString(), commonReward.itemType.ToString());
        // Shows the count as, for example, "X  5" for num 5.
        item.transform.GetChild(2).GetComponent<Text>().text = "X  " + commonReward.num.ToString();
    }

    /// <summary>
    /// Clears the item.
    /// </summary>
    void ClearItem()
    {
        // The list is created lazily here, so ClearItem must run before any reward item is added
        // if no list was assigned.
        if (commonRewardsList == null)
            commonRewardsList = new List<GameObject>();
        else
        {
            for (int i = 0; i < commonRewardsList.Count; i++)
            {
                Destroy(commonRewardsList[i].gameObject);
            }
        }
        commonRewardsList.Clear();
    }
}
