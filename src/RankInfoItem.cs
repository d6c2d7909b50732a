/*
 * Fills one rank row: user id, nickname, score, head image, title text, place and battle level.
 * Init takes everything from a RankInfo. InitSelf uses the local user's id, nick and head with the
 * RankInfo's score and place. InitSelfInfoWithLocal uses only the local user model. The stored
 * user id is what a click on the head image sends to request that player's info, brain value and
 * life record.
 */
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 具体情况的条目 世界、好友、精英
/// </summary>
[Hotfix]
public class RankInfoItem : MonoBehaviour
{
    public RankingLevelItmp RankingLevelItmp;
    public GameObject nullRank;
    public Text nickName;
    public Text score;
    public Text ID;
    public Text appelationScore;
    public Image headImg;
    public Image topRankNumImg;
    public Image RankNumImg;
    // The medals of places 1 to 3 (the prefab's art; without it the three slots stay empty).
    public Sprite[] scoreSpri = new Sprite[3];

    /// <summary>
    /// Read once in Awake and shown as the place when sort is -1.
    /// </summary>
    private string nullRankTxt;
    private string _userId;

    private void Awake()
    {
        nullRankTxt = MultilingualManager.Instance.GetTextDescribeFromId("450600034");
        UGUIEventListener.Get(headImg.gameObject).onClick = LookUserMainPage;
    }

    public void Init(RankInfo rankInfo)
    {
        _userId = rankInfo.userId;
        SetUserId(rankInfo.userId);
        score.text = rankInfo.num.ToString();
        SetNick(rankInfo.nick);
        RuntimeTool.LoadHeadImage(rankInfo.headImgUrl, headImg);
        GetBaseDate(rankInfo);
    }

    public void InitSelfInfoWithLocal()
    {
        _userId = UserInfoModel.Instance.userId;
        SetUserId(UserInfoModel.Instance.userId);
        SetNick(UserInfoModel.Instance.nick);
        headImg.sprite = UserInfoModel.Instance.headImg;
        //称号名字
        var currentName = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"),
              UserInfoModel.Instance.currentNameLevel);

        // The title line is the local title name followed by the level text built from the
        // 250200001 template.
        appelationScore.text = string.Format("{0} {1}", UserInfoModel.Instance.currentName, currentName);
    }

    public void InitSelf(RankInfo rankInfo)
    {
        _userId = rankInfo.userId;
        // The shown ID comes from the local model, while _userId comes from rankInfo, so a head
        // click follows rankInfo's user.
        SetUserId(UserInfoModel.Instance.userId);
        SetNick(UserInfoModel.Instance.nick);
        score.text = rankInfo.num.ToString();
        headImg.sprite = UserInfoModel.Instance.headImg;
        GetBaseDate(rankInfo);
    }

    private void GetBaseDate(RankInfo rankInfo)
    {
        if (appelationScore.gameObject != null)
        {
            var name = RoleNameManager.Instance.GetLevelName(rankInfo.appellationId.ToString());
            var currentName = string.Format(MultilingualManager.Instance.GetTextDescribeFromId("250200001"),
                        rankInfo.appellationLevel);
            appelationScore.text = string.Format("{0} {1}", name, currentName);
        }

        //排名
        if (rankInfo.sort == -1)
        {
            // A sort of -1 marks an unranked user and puts the text read in Awake into both
            // badges.
            topRankNumImg.GetComponentInChildren<Text>().text = nullRankTxt;
            RankNumImg.GetComponentInChildren<Text>().text = nullRankTxt;
        }
        else
        {
            topRankNumImg.GetComponentInChildren<Text>().text = rankInfo.sort.ToString();
            RankNumImg.GetComponentInChildren<Text>().text = rankInfo.sort.ToString();
        }


        // Places 1 to 3 show the medal badge with sprite sort - 1, so place 2 uses scoreSpri[1];
        // -1, 0 and places from 4 on show the plain number badge.
        if (rankInfo.sort <= 3 && rankInfo.sort > 0)
        {
            topRankNumImg.gameObject.SetActive(true);
            topRankNumImg.sprite = scoreSpri[rankInfo.sort - 1];
            RankNumImg.gameObject.SetActive(false);
        }
        else
        {
            RankNumImg.gameObject.SetActive(true);
            topRankNumImg.gameObject.SetActive(false);
        }

        RankingLevelItmp.SetInfo(rankInfo.battleLevel, rankInfo.battleLevelNum);

    }

    //设定ID字
    private void SetUserId(string id)
    {
        if (ID)
        {
            ID.text = string.Format("ID：{0}", id);
        }
    }

    private void SetNick(string name)
    {
        if (nickName)
        {
            // Passes 13 as the length limit to RuntimeTool's nick shortening.
            nickName.text = RuntimeTool.ReduceNickNameToLength(name, 13);
        }
    }

    //查看排行榜条目的玩家主页
    private void LookUserMainPage(GameObject go)
    {
        RuntimeTool.SendMessageGetOtherUserInfo(_userId);
        // The user id must be numeric here; otherwise int.Parse throws after the info request has
        // already been sent.
        RuntimeTool.SendMessageGetOtherBrainValue(int.Parse(_userId));
        RuntimeTool.SendMessageRequestUserLifeRecord(1, 10, _userId);
    }
}
