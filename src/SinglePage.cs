/*
 * Per-page helper that shows an alert tip when its friend tab is clicked, and can turn its
 * RankToggleType into a world or friends ranking request sent through the shared RankNode.
 */
using UnityEngine;
using protocol;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class SinglePage : MonoBehaviour {
    public RankNode RankNode;
    public GameObject TabWord;
    public GameObject TabFriend;
    [HideInInspector]
    public RankToggleType RankToggleType;

    private void Awake() {
        UGUIEventListener.Get(TabFriend, "BtnClick").onClick = (go) => {
            TipManager.Instance.OpenTip(TipType.AlertTip, MultilingualManager.Instance.GetTextDescribeFromId("150100001"));
        };
    }

    private void TabWordClick() {
        // Only Brain, Qualifying and College have world boards here; each asks for 20 rows, and
        // any other type is only logged.
        switch (RankToggleType) {
            case RankToggleType.ToggleBrain:
                RankNode.SendMessageRankList(RankType.Brain_World, 1, 20);
                break;
            case RankToggleType.ToggleQualifying:
                RankNode.SendMessageRankList(RankType.Qualifying_World, 1, 20);
                break;
            case RankToggleType.ToggleCollegeTask:
                RankNode.SendMessageRankList(RankType.College_World, 1, 20);
                break;
            default:UIUtils.Log(RankToggleType+"  世界排行榜数据错误"); break;
        }
        UIUtils.Log("世界： RankToggleType：" + RankToggleType);
    }

    private void TabFriendClick() {
        // Same three categories as TabWordClick, mapped to their friends boards, 20 rows each.
        switch (RankToggleType) {
            case RankToggleType.ToggleBrain:
                RankNode.SendMessageRankList(RankType.Brain_Friends, 1, 20);
                break;
            case RankToggleType.ToggleQualifying:
                RankNode.SendMessageRankList(RankType.Qualifying_Friends, 1, 20);
                break;
            case RankToggleType.ToggleCollegeTask:
                RankNode.SendMessageRankList(RankType.College_Friends, 1, 20);
                break;
            default: UIUtils.Log(RankToggleType + "  世界排行榜数据错误"); break;
        }
        UIUtils.Log("好友： RankToggleType：" + RankToggleType);
    }
}
