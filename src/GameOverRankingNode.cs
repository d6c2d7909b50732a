/*
 * Shows the ranking-match settlement. OpenNode opens the floating node and passes it the server
 * message. DisposeSettleNetEvent then sets the win or fail panels for the local user, gives the
 * on-screen level item and the share panel the same level values, and loads the rewards. The
 * buttons exit the game, start another game through GameManager.GameReset, or screenshot the share
 * panel.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Debug = UnityEngine.Debug;


[Hotfix(HotfixFlag.Stateless)]
public class GameOverRankingNode : Node
{
    /// <summary>
    /// 结束奖品界面
    /// </summary>
    public GameOverReword gameOverReword;

    /// <summary>
    /// 光芒
    /// </summary>
    public GameObject light;

    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject returnBtn;

    /// <summary>
    /// 再来一局按钮
    /// </summary>
    public GameObject resetBtn;

    /// <summary>
    /// 分享按钮
    /// </summary>
    public GameObject shareBtn;


    /// <summary>
    /// 比赛名称
    /// </summary>
    public RankingLevelItmp rankingLevelItmp;

    /// <summary>
    /// 胜利标题颜色
    /// </summary>
    public Color succeedTitleColor;

    /// <summary>
    /// 失败标题颜色
    /// </summary>
    public Color failedTitleColor;

    /// <summary>
    /// 平局的标题颜色
    /// </summary>
    public Color drawTitleColor;

    /// <summary>
    /// 对战结果标题
    /// </summary>
    public MultilingualText titleResultTxt;

    /// <summary>
    /// 战力提示
    /// </summary>
    public MultilingualText battleLevelTxt;

    /// <summary>
    /// 分享界面
    /// </summary>
    public RankingSharePanl RankingSharePanl;


    /// <summary>
    /// 胜利界面 赢标题，赢排行榜， 
    /// </summary>
    public GameObject winPanl;

    /// <summary>
    /// 失败界面 输标题， 输排行榜，
    /// </summary>
    public GameObject FailPanl;

    public static void OpenNode(CompetitionCenterRankingSettle_S2C competitionCenterRankingSettle_S2C)
    {
        var rankingSetPool = NodeManager.OpenFloatNode<GameOverRankingNode>();
        rankingSetPool.DisposeSettleNetEvent(competitionCenterRankingSettle_S2C);
    }

    public override void Init()
    {
        base.Init();
        rankingLevelItmp.Init();
        BindBtnEvent();
    }

    /// <summary>
    /// 绑定点击事件
    /// </summary>
    private void BindBtnEvent()
    {
        UGUIEventListener.Get(returnBtn, "BtnClick").onClick = ReturnBtnEvent;
        UGUIEventListener.Get(resetBtn, "BtnClick").onClick = ResetBtnEvent;
        UGUIEventListener.Get(shareBtn, "BtnClick").onClick = ShareBtnEvent;
    }

    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="go"></param>
    private void ReturnBtnEvent(GameObject go)
    {
        // This node passes true to GameExit, while the group-match node passes false.
        GameManager.Instance.GameExit(true);
    }

    /// <summary>
    /// 分享
    /// </summary>
    /// <param name="go"></param>
    private void ShareBtnEvent(GameObject go)
    {
        UIUtils.Log("TODO:分享");

        //截图
        RankingSharePanl.gameObject.SetActive(true);
        UIUtils.PrintScreenNextFrame(texture2d =>
        {
            RankingSharePanl.gameObject.SetActive(false);
            // The screenshot is named after the clicked button plus "GameOverRanking" and opened
            // in the share panel with two text ids.
            ShareNode.OpenSharePanelForPrintScreen(go.name + "GameOverRanking", texture2d, "450200014", "450200015");
        });
    }

    /// <summary>
    /// 重置
    /// </summary>
    /// <param name="go"></param>
    private void ResetBtnEvent(GameObject go)
    {
        GameManager.Instance.GameReset();
    }

    /// <summary>
    /// 处理网路事件
    /// </summary>
    /// <param name="rankingSettle"></param>
    public void DisposeSettleNetEvent(CompetitionCenterRankingSettle_S2C rankingSettle)
    {
        // The level values go to both the visible level item and the share panel's copy, so the
        // screenshot matches the screen.
        SetTitle(rankingSettle.battlePlayerResult, rankingSettle.newInfo.battleLevelNum);
        rankingLevelItmp.SetInfo(rankingSettle.newInfo.battleLevel, rankingSettle.newInfo.battleLevelNum);
        RankingSharePanl.SetInfo(rankingSettle.newInfo.battleLevel, rankingSettle.newInfo.battleLevelNum);

        gameOverReword.InitRewardInfo(rankingSettle.CommonReward);
        // mainTitleId is turned into a string to look up the season title text.
        RankingSharePanl.CurrentSeason(MultilingualManager.Instance.GetTextDescribeFromId(rankingSettle.mainTitleId.ToString()));

    }

    /// <summary>
    ///  设置标题和各种设置
    /// </summary>
    /// <param name="battlePlayerResult"></param>
    /// <param name="battleNum"></param>
    private void SetTitle(List<BattlePlayerResult> battlePlayerResult, int battleNum)
    {
        // Only the local user's entry is used. After the first match the method returns, and if
        // there is no match the panels are left untouched.
        for (int i = 0; i < battlePlayerResult.Count; i++)
        {
            if (battlePlayerResult[i].userId != UserInfoModel.Instance.userId)
            {
                continue;
            }
            switch (battlePlayerResult[i].matchResult)
            {
                case MatchResult.WIN:
                    light.SetActive(true);
                    winPanl.SetActive(true);
                    FailPanl.SetActive(false);
                    // A win turns on the light and the win panel, animates the level stars with
                    // battleNum and animates the share button.
                    rankingLevelItmp.StarAnim(true, battleNum);
                    shareBtn.GetComponentInChildren<CommonAnimation>().Play();
                    break;
                case MatchResult.FAIL:
                // Fail and draw both use the fail panel and animate the reset button instead of
                // the share button.
                case MatchResult.DRAW:
                    light.SetActive(false);
                    winPanl.SetActive(false);
                    FailPanl.SetActive(true);
                    resetBtn.GetComponentInChildren<CommonAnimation>().Play();
                    break;
                default:
                    break;
            }
            return;
        }
    }
}
