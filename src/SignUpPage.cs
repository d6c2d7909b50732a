/*
 * Lists the sign-up matches. Show sends GROUP_MATCHES_LIST_C2S, and the reply rebuilds one
 * BattleItem per match id that has a row in the signupbattleconfig cache, then orders them by
 * status and weight and selects the first. Selecting an item fills the intro button and reward
 * row. Pulling the scroll view past its top shows a refresh marker, and releasing the drag
 * re-requests the list. A sign-up success message updates the matching item.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using XLua;

[Hotfix]
public class SignUpPage : MonoBehaviour
{
    public ScrollRect scrollRect;
    public MultilingualText BtnSeasonIntroduce;//赛季介绍
    public GameObject BattleItemClone;//赛季信息对象副本
    public GameObject RewardItem;//奖励对象副本
    public GameObject RewardNode;//场景下挂载的一组奖励对象
    public GameObject DropDownRefresh;//下拉状态
    public VerticalLayoutGroup BattleListNode;//排位列表挂载节点
    public ToggleGroup BattleToggleGroup;//场次按钮组

    private List<BattleItem> BattleList;
    private List<BattleCentreRewardItem> RewardList;
    private JsonData SignUpBattleConfig;
    private string tempTips;
    private bool IsDropDownRefresh;

    private string introduceContent;

    public void Init()
    {
        BindMsgEvent();
        SignUpBattleConfig = ConfigCache.Instance.GetCacheData("signupbattleconfig");
        // The lambda reads introduceContent at click time, so it shows whatever the last
        // SelectBattleItem stored.
        UGUIEventListener.Get(BtnSeasonIntroduce.gameObject, "BtnClick").onClick = (go) => { IntroduceBtnClick(introduceContent); };
        scrollRect.onValueChanged.AddListener(OnChangeRefresh);
        UGUIEventListenerContainDrag.Get(scrollRect.gameObject, "BtnClick").onDragEnd = OnDropUp;
    }

    private void OnDropUp(GameObject go)
    {
        // The flag is only cleared when the list reply arrives, so the marker stays up until
        // RefreshBattleInfo hides it.
        if (IsDropDownRefresh)
        {
            RequestSignUpList();
        }
        else
        {
            DropDownRefresh.SetActive(false);
        }
    }

    private void OnChangeRefresh(Vector2 _pos)
    {
        // A normalized y above 1 means the content is pulled past its top; 1.2 is the pull
        // threshold, and the flag stops this from rerunning on every frame of the drag.
        if (_pos.y >= 1.2f && !IsDropDownRefresh)
        {
            IsDropDownRefresh = true;
            DropDownRefresh.transform.SetAsFirstSibling();
            DropDownRefresh.SetActive(true);
        }
    }

    private void BindMsgEvent()
    {
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.SIGN_UP_MATCH_SUCCESS_S2C, ReceiveSignUpSuccess);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.GROUP_MATCHES_LIST_S2C, RefreshBattleInfo);
    }

    public void Show()
    {
        RequestSignUpList();
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 请求赛季列表信息
    /// </summary>
    public void RequestSignUpList()
    {
        Msg_C2S msg = new Msg_C2S
        {
            protoId = ProtoId.GROUP_MATCHES_LIST_C2S,
        };
        MessageProcessor.SendMessage(msg, true);
    }

    /// <summary>
    /// 点击显示赛季介绍
    /// </summary>
    /// <param name="content"></param>
    private void IntroduceBtnClick(string content)
    {
        HelpTipsNode.LoadHelpContent("450500005", content);
        
    }

    /// <summary>
    /// 刷新赛段/赛区信息
    /// </summary>
    private void RefreshBattleInfo(Msg_S2C msg)
    {
        // Old items go first and the view jumps back to the top, ending any pending pull refresh.
        ClearBattleList();
        scrollRect.verticalNormalizedPosition = 1;
        IsDropDownRefresh = false;
        DropDownRefresh.SetActive(false);
        var groupMatchesList = msg.groupMatchesList_S2C.groupMatchesList;
        for (int i = 0; i < groupMatchesList.Count; i++)
        {
            // Matches without a config row are skipped, so the list can be shorter than the reply.
            var json = SearchSignUpIntroduce(groupMatchesList[i].id);
            if (json != null)
            {
                GameObject go = Instantiate(BattleItemClone);
                go.name = groupMatchesList[i].id.ToString();
                go.transform.SetParent(BattleListNode.transform, false);
                var battleItem = go.GetComponent<BattleItem>();
                battleItem.Init(this);
                battleItem.SetProperty(json, groupMatchesList[i]);
                BattleList.Add(battleItem);
            }
        }
        // sort is the next sibling index shared by all four passes, and isDefult lets only the
        // very first placed item be selected; states are placed in the order PLAYING, READY,
        // NORMAL, DISANBLE.
        int sort = 0;
        bool isDefult = true;
        //读取当前数据                
        BattleItemSort(MatchStatus.PLAYING, BattleList, ref sort, ref isDefult);
        BattleItemSort(MatchStatus.READY, BattleList, ref sort, ref isDefult);
        BattleItemSort(MatchStatus.NORMAL, BattleList, ref sort, ref isDefult);
        BattleItemSort(MatchStatus.DISANBLE, BattleList, ref sort, ref isDefult);
    }

    /// <summary>
    /// Places the items of one state at consecutive sibling indexes, highest weight first. Example:
    /// weights 2, 0, 2 starting at sort 0 give the two weight-2 items indexes 0 and 1 in list
    /// order, and the weight-0 item index 2. Items with a negative weight are never placed.
    /// </summary>
    private void BattleItemSort(MatchStatus state, List<BattleItem> battleList, ref int sort, ref bool isDefult)
    {
        var _list = new List<BattleItem>();
        var _weightlist = new List<BattleItem>();
        int maxWeight = -1;
        for (int i = 0; i < battleList.Count; i++)
        {
            if (battleList[i].State == state)
            {
                _list.Add(battleList[i]);
                if (battleList[i].Weight > maxWeight)
                {
                    maxWeight = battleList[i].Weight;
                }
            }
        }
        // With no items in this state, sort and isDefult pass through unchanged.
        if (_list.Count <= 0)
        {
            return;
        }
        for (int weight = maxWeight; weight >= 0; weight--)
        {
            _weightlist.Clear();
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].Weight == weight)
                {
                    _weightlist.Add(_list[i]);
                }
            }
            if (_weightlist.Count > 0)
            {
                for (int i = 0; i < _weightlist.Count; i++)
                {
                    if (isDefult)
                    {
                        // The first placed item becomes the selected toggle and fills the intro
                        // and rewards.
                        _weightlist[i].toggle.isOn = true;
                        SelectBattleItem(_weightlist[i]);
                        isDefult = false;
                    }
                    _weightlist[i].transform.SetSiblingIndex(sort++);
                }
            }
        }
    }

    /// <summary>
    /// 选中对应的赛季
    /// </summary>
    /// <param name="battleItem"></param>
    public void SelectBattleItem(BattleItem battleItem)
    {
        LitJson.JsonData battleData = SearchSignUpIntroduce(battleItem.BattleID);
        if (battleData != null)
        {
            // MemberCnt is turned into a round count that fills the intro text's {0}.
            int Round = int.Parse(battleData["MemberCnt"].ToString());
            string content = battleData["BattleInfo"].ToString();
            introduceContent = string.Format(MultilingualManager.Instance.GetTextDescribeFromId(content), GameRound(Round));
            // The button shows the intro shortened by ReduceStringToLength to 64, while the full
            // text stays in introduceContent for the help popup.
            BtnSeasonIntroduce.SetMultilingualID(MiscUtils.ReduceStringToLength(introduceContent, 64));


        }
        // Rewards refresh even when no config row is found.
        ReflushRewardInfo(battleItem.RewardList);
    }

    /// <summary>
    /// Counts halvings until one remains, i.e. floor(log2 count): 16 gives 4, 12 gives 3 (6, 3, 1),
    /// and 1 or less gives 0.
    /// </summary>
    private int GameRound(int count)
    {
        int round = 0;
        while (count > 1)
        {
            count /= 2;
            round++;
        }
        return round;
    }

    /// <summary>
    /// 清空赛事列表
    /// </summary>
    private void ClearBattleList()
    {
        if (BattleList != null)
        {
            for (int i = 0; i < BattleList.Count; i++)
            {
                Destroy(BattleList[i].gameObject);
            }
        }
        else
        {
            BattleList = new List<BattleItem>();
        }
        // On the first call this empties the new list, which RefreshBattleInfo's Add relies on;
        // later calls drop references to the objects just destroyed.
        BattleList.Clear();
    }

    /// <summary>
    /// 刷新奖励信息
    /// </summary>
    /// <param name="reward"></param>
    private void ReflushRewardInfo(List<CommonReward> reward)
    {
        ClearRewardList();
        for (int i = 0; i < reward.Count; i++)
        {
            var go = Instantiate(RewardItem);
            go.name = i.ToString();
            go.transform.SetParent(RewardNode.transform, false);
            var signUpRewardItem = go.GetComponent<BattleCentreRewardItem>();
            signUpRewardItem.SetProperty(reward[i]);
            RewardList.Add(signUpRewardItem);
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

    /// <summary>
    /// 星期的动态转换
    /// </summary>
    /// <param name="day"></param>
    /// <returns></returns>
    public string ConvertsWeek(int day)
    {
        // The day is added to a base text ID, so consecutive days map to consecutive IDs and day 0
        // uses the base itself.
        return MultilingualManager.Instance.GetTextDescribeFromId((450800011 + day).ToString());
    }

    /// <summary>
    /// 查找对应赛季的详细信息
    /// </summary>
    /// <param name="battleID"></param>
    /// <returns></returns>
    public LitJson.JsonData SearchSignUpIntroduce(int battleID)
    {
        // Returns null when the config wasn't cached at Init, which makes RefreshBattleInfo skip
        // every match.
        if (SignUpBattleConfig == null)
        {
            return null;
        }
        else
        {
            return MiscUtils.MathJsonByIndex(SignUpBattleConfig, battleID.ToString(), 0);
        }
    }

    /// <summary>
    /// 收到报名成功事件
    /// </summary>
    /// <param name="msg"></param>
    public void ReceiveSignUpSuccess(Msg_S2C msg)
    {
        // Only the first item with the message's id is updated; the battle type switches to
        // GROUP_MATCHES before the state refresh and the tips node are shown.
        for (int i = 0; i < BattleList.Count; i++)
        {
            if (BattleList[i].BattleID == msg.signUpMatchSuccess_S2C.item.id)
            {
                GameManager.Instance.gameBattleType = GameBattleType.GROUP_MATCHES;
                BattleList[i].RefreshSignUpState(msg.signUpMatchSuccess_S2C.item.status);
                SignUpTipsNode.IsShow(true);
                break;
            }
        }
    }
}
