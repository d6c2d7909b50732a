using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 排行榜的分享界面
/// </summary>
public class RankingSharePanl : MonoBehaviour
{
    /// <summary>
    /// 排行榜节点
    /// </summary>
    public RankingLevelItmp rankingLevelItmpShare;

    /// <summary>
    /// 当前赛季
    /// </summary>
    public Text currentSeason;
    /// <summary>
    /// 本身信息
    /// </summary>
    public SelfInfo SelfInfo;
    void OnEnable()
    {
        SelfInfo.Refresh();
    }
    /// <summary>
    /// The level item is initialised in Awake so it is ready before SetInfo is called on the panel.
    /// </summary>
    private void Awake()
    {
        rankingLevelItmpShare.Init();
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="battleLevel"></param>
    /// <param name="battleLevelNum"></param>
    public void SetInfo(int battleLevel, int battleLevelNum)
    {
        rankingLevelItmpShare.SetInfo(battleLevel, battleLevelNum);
    }

    /// <summary>
    /// 设置当前赛季
    /// </summary>
    /// <param name="text"></param>
    public void CurrentSeason(string text)
    {
        currentSeason.text = text;
    }

}
