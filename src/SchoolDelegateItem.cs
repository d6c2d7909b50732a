/*
 * Fills one challenge card from a ChallengeTopic and starts that task when its button is clicked.
 * InitChallengesInfo copies the topic's values into labels and fields, looks up the game name and
 * background sprite by gameId, and then builds the description from the cached config keyed by
 * taskId. Because GetTaskDescribe reads taskId and taskParam, both must be set before it is
 * called. The click handler sends only taskId to GameManager.SendTaskPlayGame.
 */
using System;
using UnityEngine;
using protocol;
using UnityEngine.Events;
using LitJson;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class SchoolDelegateItem : MonoBehaviour
{
    public CommonAnimation CommonAnimation;

    public CommonAnimation btnCommonAnimation;

    public Text gradeText;

    public Text titleText;

    public Text describeText;

    public Text otherTitleText;

    public Text costCount;

    public Image bgImg;
    public GameObject challengeBtn;

    public GameObject grayMaskBtn;

    [HideInInspector]
    public int gameId;

    [HideInInspector]
    public int gameHard;
    [HideInInspector]
    public int taskId;

    public SchoolDelegatePage BasePage;
    public bool isFinish;

    private int taskParam;

    void Awake()
    {
        UGUIEventListener.Get(challengeBtn, "BtnClick").onClick = delegate
        {
            ChallengeBtnClick();
        };
    }

    public void InitChallengesInfo(ChallengeTopic challengeTopic)
    {
        // Difficulty is shown in upper case, for example "easy" becomes "EASY".
        gradeText.text = challengeTopic.difficulty.ToUpper();
        gameId = challengeTopic.gameId;
        taskId = challengeTopic.taskId;
        costCount.text = challengeTopic.power.ToString();
        taskParam = challengeTopic.taskParam;
        titleText.text = GameManager.Instance.GetGameName(gameId.ToString());

        bgImg.sprite = GameManager.Instance.GetGameDisPlay(gameId.ToString());
        // Runs after taskId and taskParam are assigned above, since the lookup and formatting use
        // them.
        GetTaskDescribe();
        isFinish = challengeTopic.isFinish;
        SetReceivedTextStatus(challengeTopic.isRec);
    }

    void SetReceivedTextStatus(bool isTrue)
    {
        // Only the received case rewrites the text of the gray mask's child "Text"; otherwise that
        // label is left as it was.
        if (isTrue)
            grayMaskBtn.transform.Find("Text").GetComponent<Text>().text = MultilingualManager.Instance.GetTextDescribeFromId("250200010");

    }

    void ChallengeBtnClick()
    {
        GameManager.Instance.SendTaskPlayGame(taskId);
    }

    #region 挑战任务描述

    /// <summary>
    /// 获取任务描述
    /// </summary>
    public void GetTaskDescribe()
    {

        // A null result leaves describeText and otherTitleText unchanged.
        JsonData json = MiscUtils.MathJsonByIndex(ConfigCache.Instance.GetCacheData("collegetaskdiscribeconfig"), taskId.ToString(), 0, true);
        if (json!=null)
        {
            // Only the first matching entry is used.
            json=json[0];
            // The localized description is a format string, and taskParam fills {0}: a text "Win
            // {0} games" with taskParam 3 shows "Win 3 games".
            describeText.text = string.Format( MultilingualManager.Instance.GetTextDescribeFromId(json["TaskDescribe"].ToString()), taskParam);
            // TaskName is optional; without it otherTitleText keeps its current text.
            if (json.ContainsKey("TaskName") && json["TaskName"]!=null)
            {
                otherTitleText.text = MultilingualManager.Instance.GetTextDescribeFromId(json["TaskName"].ToString());
            }
        }

    }

    #endregion 挑战任务描述
}
