/*
 * Shows one category of a rank list: a button carrying the category's name, up to three top rows,
 * and a click that opens that category's full list. ClassifyPage sets it up. It calls
 * TrainingGetGameNameWithId first, which stores the toggle type that InitTopThreeClassifyList and
 * DetailListClick read later. It then fills the rows, renames the button to the category id, sets
 * currentWordRankPageItem and calls SetTabData. A click parses the button's name back into that
 * id, points the shared WordRankPageItem and RankNode at the tab's target page, and asks RankNode
 * for the matching world list.
 */
using System.Collections.Generic;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class ClassifyItem : MonoBehaviour
{
    public RankNode RankNode;
    public GameObject classifyTypeBtn;
    public Text classifyTypeName;
    public List<RankInfoItem> classifyRankItemList = new List<RankInfoItem>();
    //赛事Json配置
    private JsonData SignUpBattleConfig;
    /// <summary>
    /// Written only by TrainingGetGameNameWithId and read by the row setup and the click handler,
    /// so that call has to come before them.
    /// </summary>
    private RankToggleType RankToggleType;

    [HideInInspector]
    public WordRankPageItem currentWordRankPageItem;

    private void Awake()
    {
        UGUIEventListener.Get(classifyTypeBtn).onClick = DetailListClick;
        //赛事配置表
        SignUpBattleConfig = ConfigCache.Instance.GetCacheData("signupbattleconfig");
        // The category's three top rows; where the prefab's rows are missing they are found by name.
        for (int i = classifyRankItemList.Count; i < 3; i++) classifyRankItemList.Add(transform.Find("RankInfoItem" + (i + 1)).GetComponent<RankInfoItem>());
    }

    //典范抽屉/分类抽屉(显示界面、分组)
    public void SetTabData(GameObject targetPage, GameObject tabGroup)
    {
        classifyTypeBtn.GetComponent<Tab>().targetPage = targetPage;
        classifyTypeBtn.GetComponent<Tab>().group = tabGroup.GetComponent<TabGroup>();
    }

    //得到赛事名字
    public string GetSignUpName(string gameid)
    {
        // Looks up the config rows for the game id and resolves the first row's Title as a text id
        // through the multilingual table; no match gives an empty name.
        var jd = MiscUtils.MathJsonByIndex(SignUpBattleConfig, gameid);
        if (jd != null)
        {
            jd = jd[0];
            return MultilingualManager.Instance.GetTextDescribeFromId(jd["Title"].ToString());
        }

        return string.Empty;
    }

    //训练营游戏名称
    public void TrainingGetGameNameWithId(RankToggleType rankToggleType, int id)
    {
        this.RankToggleType = rankToggleType;
        // Toggle types other than sign-up and training leave the label as it was, which on a
        // reused item is the previous category's name.
        if (rankToggleType == RankToggleType.ToggleSignUp)
        {
            classifyTypeName.text = GetSignUpName(id.ToString());
        }
        else if (rankToggleType == RankToggleType.ToggleTraining)
        {
            classifyTypeName.text = GameManager.Instance.GetGameName(id.ToString());
        }
    }

    //分类排行榜每个Item初始化
    public void InitTopThreeClassifyList(List<RankInfo> rankInfoList)
    {
        // Indexes the item list with the info index, so more entries than prepared items throws.
        // Items past the info count are hidden.
        for (int i = 0; i < rankInfoList.Count; i++)
        {
            var rankItem = classifyRankItemList[i].GetComponent<RankInfoItem>();
            rankItem.gameObject.SetActive(true);
            rankItem.nullRank.gameObject.SetActive(false);
            // Qualifying lists show the rank-level badge in place of the numeric score; every
            // other type shows the score and hides the badge.
            if (RankToggleType == RankToggleType.ToggleQualifying)
            {
                rankItem.GetComponent<RankInfoItem>().score.gameObject.SetActive(false);
                rankItem.GetComponent<RankInfoItem>().RankingLevelItmp.gameObject.SetActive(true);
            }
            else
            {
                rankItem.GetComponent<RankInfoItem>().score.gameObject.SetActive(true);
                rankItem.GetComponent<RankInfoItem>().RankingLevelItmp.gameObject.SetActive(false);
            }
            rankItem.Init(rankInfoList[i]);
        }
        for (int i = rankInfoList.Count; i < classifyRankItemList.Count; i++)
        {
            classifyRankItemList[i].gameObject.SetActive(false);
        }
    }

    // 典范抽屉/分类抽屉 Item点击(显示界面)
    private void DetailListClick(GameObject go)
    {
        go.GetComponent<Tab>().isOn = true;

        // RankNode and its share panel are both pointed at the same shared page item before
        // Refresh runs.
        RankNode.WordRankPage = currentWordRankPageItem.GetComponent<WordRankPageItem>();
        RankNode.RankSharePanl.WordRankPageItem = currentWordRankPageItem.GetComponent<WordRankPageItem>();
        currentWordRankPageItem.ItemParent = go.GetComponent<Tab>().targetPage.transform;
        // The button's name is the category id that ClassifyPage wrote, so int.Parse throws if the
        // name is not numeric.
        RankNode.detialId = int.Parse(go.name);
        RankNode.WordRankPage.Refresh();
        RankNode.WordRankPage.showNullRank.SetActive(false);

        // Only sign-up and training set a base type and send a world rank request; any other type
        // shows the page without a request from here.
        if (RankToggleType == RankToggleType.ToggleSignUp)
        {
            currentWordRankPageItem.RankToggleType = RankToggleType.ToggleSignUp;
            RankNode.BaseRankType = RankType.SignUp_World;
            RankNode.JudgeIsSendRankMessage(RankType.SignUp_World);
        }
        else if (RankToggleType == RankToggleType.ToggleTraining)
        {
            currentWordRankPageItem.RankToggleType = RankToggleType.ToggleTraining;
            RankNode.BaseRankType = RankType.Training_World;
            RankNode.JudgeIsSendRankMessage(RankType.Training_World);
        }

        // The scroll view's content becomes the page created for this category id, so scrolling
        // moves that page.
        currentWordRankPageItem.scrollRect.content = (RectTransform)go.GetComponent<Tab>().targetPage.transform;
        currentWordRankPageItem.gameObject.SetActive(true);
        currentWordRankPageItem.ID = int.Parse(go.name);
        currentWordRankPageItem.SetTypeName(classifyTypeName.text);

        // The two share flags are set together: share-by-id on, plain share off.
        RankNode.isClickShareWithId = true;
        RankNode.isClickShare = false;
    }
}
