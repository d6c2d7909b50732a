/*
 * Renders the appellation screen: player head, current and next title with buff lines, unlock
 * rewards, unlock conditions, cost item and a progress slider, and handles the train and unlock
 * buttons. NameAndGradePage feeds in server data through the public Init and Show methods. Each
 * list builder destroys the objects it spawned last time, tracked in its own list, before
 * instantiating new ones. Button clicks send requests back through nameAndGradeNode. Once progress
 * reaches exactly 1, JudgeTrainBtnStation swaps the train button for the unlock button, and unmet
 * conditions gathered while building the list are reused by ShowResult to explain a failed unlock.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using protocol;
using System;
using XLua;

[Hotfix]
public class NamePage : MonoBehaviour
{
    public CollegeTaskNode CollegeTaskNode;
    public NameAndGradePage nameAndGradeNode;
    public RoleHead RoleHead;
    public Text currentNameTxt;
    public Text curlevelTxt;
    public GameObject buffPfb;
    public GameObject buffPfbCurrent;
    public Transform curBuffParent;
    public Text nextNameTxt;
    public GameObject conditionPfb;
    public Transform conditionParent;
    public Transform nextBuffParent;
    public GameObject maxLevelTips;
    public Transform awardParent;
    public Text percentTxt;
    public Text costCount;
    public Image costIcon;
    public Slider SliderValue;
    /// <summary>
    /// Set from the progress reply by NameAndGradePage.AddAppellationProgress.
    /// </summary>
    [HideInInspector]public bool isAddSuccess;
    public GameObject trainingBtn;
    public GameObject openNameBtn;
    public CollegeTip collegeTips;
    private string tipTxtS;
    [HideInInspector] public string achiveNameTxt;
    /// <summary>
    /// Condition objects whose requirement is not reached; rebuilt with the condition list and read
    /// by ShowResult.
    /// </summary>
    private List<GameObject> unfinishedCondition;
    /// <summary>
    /// Holds only the most recently instantiated condition object.
    /// </summary>
    private GameObject condition;
    private List<GameObject> conditions = new List<GameObject>();
    private List<GameObject> awardList = new List<GameObject>();
    private List<GameObject> addCurrentList = new List<GameObject>();    //存储当前全部增加进度对象
    private List<GameObject> addNextList = new List<GameObject>();//存储下一称谓全部增加进度对象
    /// <summary>
    /// Current title id, sent with each training request.
    /// </summary>
    [HideInInspector] public int appellationId;
    [HideInInspector] public bool isLastAppelation;
    /// <summary>
    /// When true, the unlock button shows an alert instead of sending a request.
    /// </summary>
    [HideInInspector] public bool isMaxLevel;
    private void OnEnable()
    {
        // Refreshes the head each time the page becomes active, not only on the first show.
        RefreshUserInfo(UserInfoModel.Instance);
    }
    private void Awake()
    {
        // Allocated in Awake so the condition builder and ShowResult find a non-null list.
        unfinishedCondition = new List<GameObject>();
    }
    private void Start()
    {
        BindListener();
        // Sets the first button state from the slider's value before any server data arrives.
        JudgeTrainBtnStation();
        UGUIEventListener.Get(trainingBtn, "BtnClick").onClick = (go) =>
        {
            TrainingBtnClick();
        };
        UGUIEventListener.Get(openNameBtn, "BtnClick").onClick = (go) =>
        {
            OpenNameBtnClick();
        };
    }

	private void BindListener()
	{
        UserInfoModel.Instance.userInfoChange += (userInfo) =>
        {
            // Unity's overloaded bool is false once this component is destroyed, so a destroyed
            // page is not updated by the model event.
            if (this)
                RefreshUserInfo(userInfo);
        };
    }
    private void RefreshUserInfo(UserInfoModel userInfo)
    {
        // The level is inserted into a localized template and appended after the title name,
        // separated by a space.
        var levelString = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), userInfo.currentNameLevel);
        var nameString = string.Format("{0} {1}", userInfo.currentName, levelString);
        RoleHead.ShowHead(nameString, userInfo.vipLevel, userInfo.userId, userInfo.nick, userInfo.headImg,
            userInfo.battleLevel, userInfo.sex);
    }
	public void InitCurAppellationAndBuff(AppellationAndBuff appellationAndBuff)
    {
        // Kept for SendMessageAddPercent, which sends it as the title being trained.
        appellationId = appellationAndBuff.appellationId;
        currentNameTxt.text = RoleNameManager.Instance.GetLevelName(appellationId.ToString());
        curlevelTxt.text = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), appellationAndBuff.currentLevel.ToString());
        // Current buffs use buffPfbCurrent and next buffs use buffPfb, each tracked in its own
        // list.
        InitAddCurrentPrecentList(appellationAndBuff.appellationBuffs, curBuffParent);
    }
    public void InitNextAppellationAndBuff(AppellationAndBuff appellationAndBuff)
    {
        string appellatiionName = RoleNameManager.Instance.GetLevelName(appellationAndBuff.appellationId.ToString());
        var levelString = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"), appellationAndBuff.currentLevel.ToString());
        // Unlike the current title, which uses two labels, the next title's name and level share
        // one label.
        nextNameTxt.text = string.Format("{0} {1}", appellatiionName, levelString);
        InitAddPrecentList(appellationAndBuff.appellationBuffs, nextBuffParent);
    }
    /// <summary>
    /// 实例化下一称谓加成列表
    /// </summary>
    /// <param name="appellationBuffList"></param>
    /// <param name="buffParent"></param>
    private void InitAddPrecentList(List<AppellationBuff> appellationBuffList, Transform buffParent)
    {
        Clear(addNextList);
        for (int i = 0; i < appellationBuffList.Count; i++)
        {
            GameObject buffitem = Instantiate(buffPfb, buffParent);
            AppellationBuffAddPrecent(buffitem, appellationBuffList[i]);
            addNextList.Add(buffitem);
        }
    }
    /// <summary>
    /// 实例化当前称谓加成列表
    /// </summary>
    /// <param name="appellationBuffList"></param>
    /// <param name="buffParent"></param>
    private void InitAddCurrentPrecentList(List<AppellationBuff> appellationBuffList, Transform buffParent)
    {
        Clear(addCurrentList);
        for (int i = 0; i < appellationBuffList.Count; i++)
        {
            GameObject buffitem = Instantiate(buffPfbCurrent, buffParent);
            AppellationBuffAddPrecent(buffitem, appellationBuffList[i]);
            addCurrentList.Add(buffitem);
        }
    }
    /// <summary>
    /// 称谓加成信息
    /// </summary>
    /// <param name="buffitem"></param>
    /// <param name="appellationbuff"></param>
    private void AppellationBuffAddPrecent(GameObject buffitem, AppellationBuff appellationbuff)
    {
        // Buff ids 1 and 2 pick a localized template and the fraction is scaled by 100, so a
        // percent of 0.05 inserts 5. Any other id only logs, and the prefab's text stays
        // unchanged.
        switch (appellationbuff.buffId)
        {
            //训练量
            case 1:
                double i = appellationbuff.percent * 100;
                string str1 = MultilingualManager.Instance.GetTextDescribeFromId("250300002");
                buffitem.GetComponentInChildren<Text>().text = string.Format(str1, i);
                break;
            //钱
            case 2:
                double j = appellationbuff.percent * 100;
                string str2 = MultilingualManager.Instance.GetTextDescribeFromId("250300003");
                buffitem.GetComponentInChildren<Text>().text = string.Format(str2, j);
                break;
            default:
                UIUtils.Log("An error in the appellitin buff ...");
                break;
        }
    }
    /// <summary>
    /// 显示开启称谓的条件
    /// </summary>
    /// <param name="openCondition"></param>
	public void InitAppellationOpenConditions(List<AppellationCondition> openCondition)
    {
        Clear(conditions);
        unfinishedCondition.Clear();
        for (int i = 0; i < openCondition.Count; i++)
        {
            // Instantiated without a parent, then attached with worldPositionStays false, so the
            // prefab keeps its local layout under conditionParent.
            condition = Instantiate(conditionPfb);
            condition.transform.SetParent(conditionParent, false);
            ConditionItem conditionItem = condition.GetComponent<ConditionItem>();
            // OpenConditionAnalysis fills the item and sets isReach, which the branch below reads.
            conditionItem.OpenConditionAnalysis(openCondition[i]);
            if (conditionItem.isReach)
            {
                conditionItem.reachImg.gameObject.SetActive(true);
            }
            else
            {
                // Unmet conditions are kept so their text can be listed when an unlock fails.
                unfinishedCondition.Add(condition); //未达成条件集合
            }
            conditions.Add(condition);
        }
    }
    /// <summary>
    /// 展示消耗道具及数量
    /// </summary>
    /// <param name="propId"></param>
    /// <param name="count"></param>
    public void ShowPayCount(int propId, int count)
    {
        // The icon is looked up by the item id as a string, with "0" as the second argument.
        Sprite spt = PropManager.Instance.GetIcon(propId.ToString(), "0");
        costIcon.sprite = spt;
        costCount.text = count.ToString();
    }
    /// <summary>
    /// 展示称谓奖励
    /// </summary>
    /// <param name="commonRewardList"></param>
    public void InitOpenAwards(List<CommonReward> commonRewardList)
    {
        Clear(awardList);
        for (int i = 0; i < commonRewardList.Count; i++)
        {
            // Award lines reuse the next-buff prefab but are tracked separately in awardList.
            GameObject award = Instantiate(buffPfb, awardParent);
            OpenReward(award, commonRewardList[i]);
            awardList.Add(award);
        }
    }
    /// <summary>
    /// 称谓奖励信息
    /// </summary>
    /// <param name="commonReward"></param>
    public void OpenReward(GameObject award, CommonReward commonReward)
    {
        int i = commonReward.num;
        string str1 = MultilingualManager.Instance.GetTextDescribeFromId("250300011");
        string str2 = MultilingualManager.Instance.GetTextDescribeFromId("250300010");
        string str3 = MultilingualManager.Instance.GetTextDescribeFromId("250300058");
        // Only the three item ids below produce text, each inserting num into its own template;
        // any other id only logs.
        switch (commonReward.itemId)
        {
            case 10010:
                award.GetComponentInChildren<Text>().text = string.Format(str1, i);
                break;
            case 10020:
                award.GetComponentInChildren<Text>().text = string.Format(str2, i);
                break;
            case 10040:
                award.GetComponentInChildren<Text>().text = string.Format(str3, i);
                break;
            default:
                UIUtils.Log("The financial reward is wrong ...");
                break;
        }
    }
    /// <summary>
    /// 训练按钮点击
    /// </summary>
    private void TrainingBtnClick()
    {
        // The request's reply is handled separately by NameAndGradePage.AddAppellationProgress, so
        // the flag and slider read below are the values as they stand when this runs.
        nameAndGradeNode.SendMessageAddPercent();
        if (isAddSuccess)
        {
            percentTxt.text = (SliderValue.value * 100).ToString("f0") + "%";
        }
        // Caps the value at 1 so the exact comparison in JudgeTrainBtnStation can switch to the
        // unlock button.
        if (SliderValue.value > 1)
            SliderValue.value = 1;
        JudgeTrainBtnStation();
    }
    /// <summary>
    /// 开启称谓按钮点击
    /// </summary>
    private void OpenNameBtnClick()
    {
        if (isMaxLevel)
        {
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("250300057"));
        }
        else
        {
            // The tip panel opens and plays forward at once; ShowResult fills its content when the
            // reach reply arrives.
            nameAndGradeNode.SendMessageReachAppellation();
            collegeTips.gameObject.SetActive(true);
            if (collegeTips.CommonAnimation)
            {
                collegeTips.CommonAnimation.isFoward = true;
                // Clears any end callback left from an earlier play so it does not run after this
                // animation.
                collegeTips.CommonAnimation.scaleEndAction = null;
                collegeTips.CommonAnimation.Play();
            }
        }
    }
    /// <summary>
    /// 提示文字展示信息
    /// </summary>
    /// <param name="title"></param>
    /// <param name="content"></param>
    public void OpenTips(string title, string content)
    {
        collegeTips.ShowContent(title, MultilingualManager.Instance.GetTextDescribeFromId(content));
    }
    /// <summary>
    /// 开启结果信息展示
    /// </summary>
    /// <param name="isSuccess"></param>
    public void ShowResult(bool isSuccess, string achiveNameTxt)
    {
        string reachSuccessTitle = MultilingualManager.Instance.GetTextDescribeFromId("250300023");
        string reachSuccessContent = MultilingualManager.Instance.GetTextDescribeFromId("250300024");
        string unreachTitle = MultilingualManager.Instance.GetTextDescribeFromId("450600022");
        string unreachContent = MultilingualManager.Instance.GetTextDescribeFromId("250300016");
        if (isSuccess)
        {
            // Localized strings carry a literal backslash-n sequence, which is turned into a real
            // line break before formatting.
            string tipTxt = reachSuccessContent.Replace("\\n", "\n");
            tipTxtS = string.Format(tipTxt, achiveNameTxt);
            OpenTips(reachSuccessTitle, tipTxtS);
            this.CollegeTaskNode.NameAndGradePage.isAutoRefresh = true;
        }
        //显示未达成条件
        else
        {
            // With no recorded unmet conditions, the method returns and shows no failure text.
            if (unfinishedCondition.Count == 0)
                return;
            string unreachString = string.Empty;
            for (int i = 0; i < unfinishedCondition.Count; i++)
            {
                // Each unmet condition's first Text is appended on its own line, and the template
                // is reformatted on each pass. With conditions A and B, the last pass inserts
                // "A\nB\n".
                unreachString += unfinishedCondition[i].GetComponentInChildren<Text>().text + "\n";
                string tipTxt = unreachContent.Replace("\\n", "\n");
                tipTxtS = string.Format(tipTxt, unreachString);
            }
            OpenTips(unreachTitle, tipTxtS);
        }
    }
    /// <summary>
    /// 判断训练按钮状态
    /// </summary>
    public void JudgeTrainBtnStation()
    {
        // The comparison is exact, so a value of 0.999 still shows the train button and hides the
        // unlock button.
        trainingBtn.SetActive(!(SliderValue.value == 1f));
        openNameBtn.SetActive((SliderValue.value == 1f));
    }
    /// <summary>
    /// 清除对象
    /// </summary>
    /// <param name="list"></param>
    private void Clear(List<GameObject> list)
    {
        // The null branch only creates a local list, so the caller's field is not replaced.
        if (list == null)
        {
            list = new List<GameObject>();
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Unity's Destroy takes effect at the end of the frame, so new items may sit
                // beside old ones until then.
                Destroy(list[i].gameObject);
            }
        }
        list.Clear();
    }
}
