/*
 * Shows the group-match settlement. OpenNode opens the floating node, Open hides every result
 * section, and DisposeNetEvent then reveals either the final rewards on the last round or the
 * local player's win or fail progress for earlier rounds. Texts come from multilingual templates,
 * with their arguments wrapped in rich-text color tags. The return button reports the round as
 * finished and exits the game, and the share button screenshots a separate share panel.
 */
using protocol;
using System.Collections.Generic;
using System.Security.Policy;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Debug = UnityEngine.Debug;

[Hotfix(HotfixFlag.Stateless)]
public class GameOverGroupMatchesNode : Node
{

    /// <summary>
    /// 高亮颜色
    /// </summary>
    public string highlightColor;

    /// <summary>
    /// 提示颜色
    /// </summary>
    public string tipColor;

    /// <summary>
    /// 提示信息
    /// </summary>
    public Text tipText;

    /// <summary>
    /// 标题
    /// </summary>
    public Text titleText;


    /// <summary>
    /// 最后的结算提示信息
    /// </summary>
    public Text lastTipText;

    /// <summary>
    /// 最后的结算标题
    /// </summary>
    public Text lastTitleText;

    /// <summary>
    /// 连胜
    /// </summary>
    public GameObject winGo;

    /// <summary>
    /// 连输
    /// </summary>
    public GameObject failGo;

    /// <summary>
    /// 返回按钮
    /// </summary>
    public GameObject returnBtn;

    /// <summary>
    /// 分享按钮
    /// </summary>
    public GameObject shareBtn;

    /// <summary>
    /// 对战进行
    /// </summary>
    public GameObject gameProcess;

    /// <summary>
    /// 结束奖品
    /// </summary>
    public GameOverReword gameOverReword;

    /// <summary>
    /// 对战结束奖品界面
    /// </summary>
    public GameObject gameOverRewordRegion;

    /// <summary>
    /// This share-only panel is switched on just long enough for the next-frame screenshot.
    /// </summary>
    public SigbUpSharePanl signUpSharePanl;

    public static void OpenNode(GroupMatchesSettle_S2C groupMatchesSettle)
    {
        var gameOverGroupMatchesNode = NodeManager.OpenFloatNode<GameOverGroupMatchesNode>();
        if (gameOverGroupMatchesNode)
        {
            // The node is filled only when OpenFloatNode returned one.
            gameOverGroupMatchesNode.DisposeNetEvent(groupMatchesSettle);
        }
    }

    public override void Open()
    {
        base.Open();
        // Every section starts hidden. DisposeNetEvent turns on only the sections for this
        // settlement, and none if the local user has no result entry.
        gameProcess.SetActive(false);
        winGo.SetActive(false);
        failGo.SetActive(false);
        gameOverRewordRegion.SetActive(false);
    }

    public override void Init()
    {
        base.Init();
        BindBtnEvent();
    }

    private void BindBtnEvent()
    {
        UGUIEventListener.Get(returnBtn, "BtnClick").onClick = ReturnBtnEvent;
        UGUIEventListener.Get(shareBtn, "BtnClick").onClick = ShareBtnEvent;
    }

    /// <summary>
    /// 返回事件
    /// </summary>
    /// <param name="go"></param>
    private void ReturnBtnEvent(GameObject go)
    {
        // The server is told the round is finished before the game exit begins.
        MessageProcessor.SendMessage(ProtoId.GROUP_MATCHES_FINISH_ROUND_C2S, false);
        GameManager.Instance.GameExit(false);
    }

    /// <summary>
    /// 分享
    /// </summary>
    /// <param name="go"></param>
    private void ShareBtnEvent(GameObject go)
    {
        // tipText already holds the colored rich text from SetViewText, so the share panel
        // receives it with the tags included.
        signUpSharePanl.ResultText(tipText.text);

        //截图
        signUpSharePanl.gameObject.SetActive(true);
        UIUtils.PrintScreenNextFrame(texture2d =>
        {
            
            signUpSharePanl.gameObject.SetActive(false);
            // The panel is hidden again inside the callback, after the capture, so it appears in
            // the screenshot. The screenshot is named after the clicked button plus
            // "GameOverGroupMatches".
            ShareNode.OpenSharePanelForPrintScreen(go.name + "GameOverGroupMatches", texture2d, "450200016", "450200017");
        });
    }

    private string ToRichTextColor(string color, string text)
    {
        // The color goes right after '#', so it must be hex digits without the sign; ("FF0000",
        // "3") gives "<color=#FF0000>3</color>".
        return string.Format("<color=#{0}>{1}</color>", color, text);
    }

    private void SetViewText(string text, bool result)
    {
        tipText.text = ToRichTextColor(tipColor, text);
        if (result)
        {
            titleText.text = MultilingualManager.Instance.GetTextDescribeFromId("10300003");
        }
        else
        {
            titleText.text = MultilingualManager.Instance.GetTextDescribeFromId("10300019");
        }
    }

    private void SetWin(string competitionName, int currentRound, string battleUserName, int maxRound)
    {
        gameProcess.SetActive(true);
        gameOverRewordRegion.SetActive(false);
        var inviteTemp = MultilingualManager.Instance.GetTextDescribeFromId("10300004");
        // This template takes four arguments: match title, current round, opponent nickname and
        // rounds left. A maxRound of 5 with a currentRound of 2 gives 3 rounds left.
        string invite = string.Format(inviteTemp, ToRichTextColor(highlightColor, competitionName),
            ToRichTextColor(highlightColor, currentRound.ToString()),
            ToRichTextColor(highlightColor, battleUserName),
            ToRichTextColor(highlightColor, (maxRound - currentRound).ToString()));

        SetViewText(invite, true);
        winGo.SetActive(true);
    }


    private void SetFail(string competitionName, int currentRound, string battleUserName)
    {
        gameProcess.SetActive(true);
        gameOverRewordRegion.SetActive(false);

        var inviteTemp = MultilingualManager.Instance.GetTextDescribeFromId("10300020");
        // Like the win text but with three arguments and no rounds-left count.
        var invite = string.Format(inviteTemp, ToRichTextColor(highlightColor, competitionName),
            ToRichTextColor(highlightColor, currentRound.ToString()),
            ToRichTextColor(highlightColor, battleUserName));

        SetViewText(invite, false);
        failGo.SetActive(true);
    }

    /// <summary>
    /// 最终的结算
    /// </summary>
    /// <param name="competitionName"></param>
    /// <param name="commonRewards"></param>
    private void SetFinalResult(string competitionName, List<CommonReward> commonRewards)
    {
        gameProcess.SetActive(false);
        gameOverRewordRegion.SetActive(true);
        // This path fills the last* texts and the reward region and hides gameProcess, the reverse
        // of what SetWin and SetFail show.
        gameOverReword.InitRewardInfo(commonRewards);
        var inviteTemp = MultilingualManager.Instance.GetTextDescribeFromId("10300018");
        var invite = string.Format(inviteTemp, ToRichTextColor(highlightColor, competitionName));

        lastTitleText.text = MultilingualManager.Instance.GetTextDescribeFromId("10300003");
        lastTipText.text = ToRichTextColor(tipColor, invite);
    }

    private void DisposeNetEvent(GroupMatchesSettle_S2C groupMatchesSettle)
    {
        #region 标题和提示
        // Reaching the last round always leads to the final result with rewards, whatever the
        // local player's own outcome.
        if (groupMatchesSettle.currentRound == groupMatchesSettle.maxRound)
        {
            //最后一轮则为最终结算
            SetFinalResult(GameManager.Instance.GetGameBattleTittle(), groupMatchesSettle.CommonReward);
        }
        else
        {
            var battlePlayerResult = groupMatchesSettle.battlePlayerResult;
            for (int i = 0; i < battlePlayerResult.Count; i++)
            {
                // Only the local user's entry counts. The first match is applied and the method
                // returns, while results other than win, fail or draw fall to the default case and
                // show nothing.
                if (battlePlayerResult[i].userId != UserInfoModel.Instance.userId)
                {
                    continue;
                }
                switch (battlePlayerResult[i].matchResult)
                {
                    case MatchResult.WIN:
                        SetWin(GameManager.Instance.GetGameBattleTittle(), groupMatchesSettle.currentRound, MatchManager.Instance.GetBattlePlayer("").User.nickName,groupMatchesSettle.maxRound);
                        break;
                    case MatchResult.FAIL:
                    // A draw is shown with the fail text and fail graphic.
                    case MatchResult.DRAW:
                        SetFail(GameManager.Instance.GetGameBattleTittle(), groupMatchesSettle.currentRound, MatchManager.Instance.GetBattlePlayer("").User.nickName);
                        break;
                    default:
                        break;
                }
                return;
            }
        }
        #endregion
    }

   

}
