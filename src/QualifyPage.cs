/*
 * Drives the qualifying tab. Init binds the buttons, a battle-level event and the
 * QUALIFYING_INFO_S2C listener, and Show refreshes the rank badge, requests qualifying info and
 * activates the page. The server reply fills the title image, titles, intro and reward row. The
 * single-battle button starts a QUALIFY match.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class QualifyPage : MonoBehaviour
{
    public GameObject RewardItem;
    public GameObject RewardNode;
    public GameObject BtnSingleBattle;
    public GameObject BtnMutipBattle;
    public Image sportsTitleImg;
    public Text BattleTittle1;
    public Text BattleTittle2;
    public Text Introduce;
    public RankingLevelItmp RankingLevel;//排位等级图
    private List<BattleCentreRewardItem> RewardList;

    public void Init()
    {
        UGUIEventListener.Get(BtnSingleBattle, "BtnClick").onClick = OnSingleBattle;
        UGUIEventListener.Get(BtnMutipBattle, "BtnClick").onClick = OnMutipBattle;
        // Paired with the removal in OnDestroy so the model stops calling into a destroyed page.
        UserInfoModel.Instance.battleLevelChange += RefreshBattleLevel;
        BindMsgEvent();
    }

    void OnDestroy()
    {
        UserInfoModel.Instance.battleLevelChange -= RefreshBattleLevel;
    }

    private void BindMsgEvent()
    {
        // The reply to the request sent in Show arrives here and is handled by RefreshQualifyInfo.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.QUALIFYING_INFO_S2C, RefreshQualifyInfo);
    }

    //刷新我的段位
    private void RefreshBattleLevel(int level, int levelNum)
    {
        RankingLevel.Init();
    }
    //刷新信息
    private void RefreshQualifyInfo(Msg_S2C msg)
    {
        var QualifyInfo = msg.qualifyingInfo_S2C;
        // Any {0} in titleUrl receives the language type as an int. The coroutine runs on
        // PageManager, so it keeps going even if this page is deactivated. The image object only
        // becomes visible once a sprite arrives.
        PageManager.Instance.StartCoroutine(MiscUtils.DownloadImage(string.Format(QualifyInfo.titleUrl, (int)MultilingualManager.Instance.GetLanguageType()),
            (sp) =>
            {
                sportsTitleImg.sprite = sp;
                sportsTitleImg.gameObject.SetActive(true);
            }));
        SetTittle1(MultilingualManager.Instance.GetTextDescribeFromId(QualifyInfo.mainTitleId.ToString()));
        SetTittle2(MultilingualManager.Instance.GetTextDescribeFromId(QualifyInfo.subTitleId.ToString()));
        SetIntroduce(MultilingualManager.Instance.GetTextDescribeFromId(QualifyInfo.introduceId.ToString()));
        RankingLevel.Init();
        ReflushRewardInfo(QualifyInfo.reward);
    }

    public void Show()
    {
        RankingLevel.Init();
        MessageProcessor.SendMessage(ProtoId.QUALIFYING_INFO_C2S);
        gameObject.SetActive(true);

    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void OnMutipBattle(GameObject go)
    {
    }

    private void OnSingleBattle(GameObject go)
    {
        MatchManager.Instance.MatchBattle(GameBattleType.QUALIFY, 0);
    }

    /// <summary>
    /// 主标题
    /// </summary>
    /// <param name="_str"></param>
    private void SetTittle1(string _str)
    {
        BattleTittle1.text = _str;
    }

    /// <summary>
    /// 副标题
    /// </summary>
    /// <param name="_str"></param>
    private void SetTittle2(string _str)
    {
        BattleTittle2.text = _str;
    }

    /// <summary>
    /// 介绍
    /// </summary>
    /// <param name="_str"></param>
    private void SetIntroduce(string _str)
    {
        Introduce.text = _str;
    }

    /// <summary>
    /// 刷新奖励信息
    /// </summary>
    /// <param name="reward"></param>
    private void ReflushRewardInfo(List<CommonReward> reward)
    {
        // Old rows are destroyed first so repeated replies don't stack; ClearRewardList also
        // creates the list on first use, which the Add below relies on.
        ClearRewardList();
        for (int i = 0; i < reward.Count; i++)
        {
            var go = Instantiate(RewardItem);
            // Copies are named by index, e.g. the third reward becomes "2".
            go.name = i.ToString();
            // Passing false keeps the prefab's local layout under RewardNode instead of preserving
            // its world position.
            go.transform.SetParent(RewardNode.transform, false);
            var battleCentreRewardItem = go.GetComponent<BattleCentreRewardItem>();
            battleCentreRewardItem.SetProperty(reward[i]);
            RewardList.Add(battleCentreRewardItem);
        }

    }

    private void ClearRewardList()
    {
        if (RewardList != null)
        {
            for (int i = 0; i < RewardList.Count; i++)
            {
                Destroy(RewardList[i].gameObject);
            }
        }
        else
        {
            RewardList = new List<BattleCentreRewardItem>();
        }
        RewardList.Clear();
    }
}
