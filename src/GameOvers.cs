/*
 * Shows the settlement of a challenge level run, together with its score history and share panel.
 * OpenNode opens the node and passes the challenge part of the server message to
 * RefreshSettleData. That method sets rewards, score, level texts and percentage texts, decides
 * which buttons and animations show, and writes the new level into GameManager.CurGameLevel.
 * History rows are pooled: ClearHistoryScoreList hides and collects the current rows, and Creator
 * reuses them before instantiating new ones. HistoryScoreItem turns a record's time into a
 * minutes, hours or days-ago text, and TrainChallenageSharePanl holds the title and score that the
 * share capture shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 练级赛
/// </summary>
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameOverChallengeNode : Node
{
    public GameObject returnBtn;
    public GameObject nextBtn;
    public GameObject resetBtn;
    public GameObject shareBtn;
    public GameObject noNextDes;
    public GameObject win;
    public GameObject fail;
    public GameOverReword gameOverReword;
    public Text scoreText;
    /// <summary>
    /// 升下一级所需积分
    /// </summary>
    public Text targetScore;
    /// <summary>
    /// 当前级数
    /// </summary>
    public Text currentLvTxt;
    public Text failCurrentLvText;
    /// <summary>
    /// 胜利情况下显示超过多少
    /// </summary>
    public Text exceedScoreTxt;
    /// <summary>
    /// 胜利情况下超过多少玩家
    /// </summary>
    public Text exceedPlayerTxt;
    /// <summary>
    /// 历史积分界面
    /// </summary>
    public Transform historyScoreParent;
    /// <summary>
    /// 历史积分界面物体
    /// </summary>
    public GameObject historyScoreItemPrefab;
    List<GameObject> historyScoreItemList;
    /// <summary>
    /// 回收的积分记录物体
    /// </summary>
    private List<GameObject> recycleList;

    /// <summary>
    /// 训练闯坑分享面板
    /// </summary>
    public TrainChallenageSharePanl TrainChallenageSharePanl;

    public static void OpenNode(protocol.Msg_S2C msg)
	{
        var node = NodeManager.OpenFloatNode<GameOverChallengeNode>();
        node.RefreshSettleData(msg.collegeChallengeSettle_S2C);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        recycleList = new List<GameObject>();
        historyScoreItemList = new List<GameObject>();
        // The target score is read once here from the game model, not on each settlement.
        targetScore.text = GameManager.Instance.GamePage.gameModel.levelUpScore.ToString();
        UGUIEventListener.Get(returnBtn).onClick = ReturnBtnEvent;
        UGUIEventListener.Get(nextBtn).onClick = NextBtnEvent;
        UGUIEventListener.Get(resetBtn).onClick = ResetBtnEvent;
        UGUIEventListener.Get(shareBtn).onClick = ShareBtnEvent;
    }

    /// <summary>
    /// 刷新结算数据
    /// </summary>
    private void RefreshSettleData(protocol.CollegeChallengeSettle_S2C s2c)
    {
        gameOverReword.InitRewardInfo(s2c.CommonReward);
        TextUtils.NumRollAnimation(scoreText, s2c.score);
        //设置历史积分
        InitScoreRecords(s2c.scoreRecord);
        currentLvTxt.text = "Lv." + s2c.currentLevel;
        failCurrentLvText.text = "Lv." + s2c.currentLevel;
        // This is the percentage by which the score passes the level-up score. With a level-up
        // score of 200 and a score of 250, it is (250 - 200) * 100 / 200 = 25, shown as "25".
        // Below the target it turns negative, and a zero level-up score leaves no finite value.
        float a = (s2c.score - GameManager.Instance.GamePage.gameModel.levelUpScore) * 100f / GameManager.Instance.GamePage.gameModel.levelUpScore;
        exceedScoreTxt.text = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250100028"), a.ToString("F0"));
        // The exceed progress is scaled by 100 and rounded to a whole number, so 0.426 shows as
        // "43".
        exceedPlayerTxt.text = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250100029"), (s2c.exceedProgress*100f).ToString("F0"));
        GameManager.Instance.CurGameLevel = s2c.currentLevel;
        nextBtn.SetActive(s2c.nextEnable);
        noNextDes.SetActive(s2c.isMaxLv);
        win.SetActive(s2c.isSuccess);
        exceedScoreTxt.gameObject.SetActive(s2c.isSuccess);
        fail.SetActive(!s2c.isSuccess);
        // On success the share button's animation plays, otherwise the reset button's;
        // GetComponentInChildren searches each button and its children.
        if (s2c.isSuccess)
        {
            shareBtn.GetComponentInChildren<CommonAnimation>().Play();
        }
        else
        {
            resetBtn.GetComponentInChildren<CommonAnimation>().Play();
        }
        //修改训练分享分数
        TrainChallenageSharePanl.ResultSortText(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("450100015"),s2c.score));
        //修改训练闯坑分享标题
        TrainChallenageSharePanl.ResultChangeTitle(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("450100054"), s2c.currentLevel));
    }

	private void ReturnBtnEvent(GameObject go)
	{
		GameManager.Instance.GameExit();
	}

	private void NextBtnEvent(GameObject go)
	{
		GameManager.Instance.NextPoint();
	}

	private void ShareBtnEvent(GameObject go)
    {
        Debug.LogError("TODO:分享");
        TrainChallenageSharePanl.gameObject.SetActive(true);
        // The panel is shown, the screen is captured on the next frame, and the panel is hidden
        // again before the share panel opens with the image.
        UIUtils.PrintScreenNextFrame(delegate (Texture2D texture2d) {
            TrainChallenageSharePanl.gameObject.SetActive(false);
            ShareNode.OpenSharePanelForPrintScreen(go.name + "GmaeOverChallenge", texture2d, "450200008", "450200009");
        });
	}

	private void ResetBtnEvent(GameObject go)
	{
        GameManager.Instance.GameReset();
    }

    /// <summary>
    /// 初始化历史积分记录
    /// </summary>    
    private void InitScoreRecords(List<protocol.ScoreRecord> scoreRecord)
    {
        // Current rows go back to the pool first, so each call shows exactly the given records, in
        // order.
        ClearHistoryScoreList();
        for (int i = 0; i < scoreRecord.Count; i++)
        {
            GameObject go = Creator();
            HistoryScoreItem item = go.GetComponent<HistoryScoreItem>();
            item.SetInfo(scoreRecord[i].score, scoreRecord[i].gameTime);
            historyScoreItemList.Add(go);
        }
    }

    private GameObject Creator()
    {
        GameObject go = null;
        if (recycleList != null && recycleList.Count > 0)
        {
            go = recycleList[0];
            recycleList.RemoveAt(0);
            // A reused row moves to the end of its parent, so rows follow the record order even
            // when pooled and new rows are mixed.
            go.transform.SetAsLastSibling();
            go.SetActive(true);
        }
        else
        {
            go = GameObject.Instantiate(historyScoreItemPrefab, historyScoreParent);
        }

        return go;
    }

    /// <summary>
    /// 清理历史积分列表
    /// </summary>
    private void ClearHistoryScoreList()
    {
        if (historyScoreItemList != null && historyScoreItemList.Count > 0)
        {
            for (int i = 0; i < historyScoreItemList.Count; i++)
            {
                // Rows are only hidden and pooled, never destroyed, so the pool grows to the
                // largest record count shown so far.
                recycleList.Add(historyScoreItemList[i]);
                historyScoreItemList[i].gameObject.SetActive(false);
                historyScoreItemList[i] = null;
            }
            historyScoreItemList.Clear();
        }
    }
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class HistoryScoreItem : MonoBehaviour
{
    public Text scoreText;
    public Text timeText;

    public void SetInfo(int score, long time)
    {
        scoreText.text = score.ToString();
        timeText.text = GetTimeText(time);
    }

    private string GetTimeText(long gameTime)
    {
        long second = MiscUtils.GetTimeStampByDateTime(System.DateTime.UtcNow);
        // The record time is divided by 1000, so it is taken as milliseconds and compared with the
        // current UTC timestamp from MiscUtils.
        long time = second - gameTime / 1000;

        int min = (int)(time / 60);
        int hour = (int)(time / 60 / 60);

        // Under an hour the text gives minutes, which is zero for under one minute. From 1 to 22
        // hours it gives hours: a record 90 minutes old has time 5400, min 90 and hour 1.
        if (min < 60)
        {
            return string.Format(MultilingualManager.Instance.GetTextDescribeFromId("10300008"), min);
        }

        if (hour < 23)
        {
            return string.Format(MultilingualManager.Instance.GetTextDescribeFromId("10300031"), hour);
        }

        // From 23 hours on, the day count is used. At 23.5 hours, time is 84600, hour is 23 and
        // day is 0, which is raised to 1.
        int day = (int)((time / 60 / 60) / 24);
        if (day <= 0) day = 1;

        return string.Format(MultilingualManager.Instance.GetTextDescribeFromId("10300009"), day);
    }
}
/// <summary>
/// 训练赛分享面板
/// </summary>
public class TrainChallenageSharePanl : MonoBehaviour
{
    /// <summary>
    /// 训练闯坑分享
    /// </summary>
    public Text resultChangleTitleTxt;
    /// <summary>
    /// 训练闯坑得分
    /// </summary>
    public Text resultSortText;
    /// <summary>
    /// 个人信息
    /// </summary>
    public SelfInfo SelfInfo;

    private void OnEnable()
    {
        // Refreshes the player info whenever the share button activates the panel for the capture.
        SelfInfo.Refresh();
    }
    /// <summary>
    /// 设置结算title
    /// </summary>
    /// <param name="text"></param>
    public void ResultChangeTitle(string text)
    {
        resultChangleTitleTxt.text = text;
    }
    /// <summary>
    /// 设置结算分数
    /// </summary>
    /// <param name="text"></param>
    public void ResultSortText(string text)
    {
        resultSortText.text = text;
    }
}
