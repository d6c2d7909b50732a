/*
 * Shows the result of a one-on-one battle settlement, with the local player on the left and the
 * opponent on the right. OpenNode opens the floating node and hands the server's settlement
 * message to DisposeSettleNetEvent, which sorts each result by comparing its user id with the
 * local user's id. Open fills both player heads: the left one from UserInfoModel and the right one
 * from the battle player that MatchManager returns. The share button briefly shows a share panel,
 * captures the screen on the next frame and passes the image to ShareNode. The return button exits
 * the game.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameOverBattleNode : Node
{
    public GameObject BattleSharePanl;
    public MultilingualText leftResultText;
    public MultilingualText rightResultText;
    public Text leftScoreText;
    public Text rightScoreText;
    public RoleHead leftPlayer;
    public RoleHead rightPlayer;
    public GameObject win;
    public GameObject fail;
    public GameObject returnBtn;
    public GameObject shareBtn;
    public TrainBattleSharePanl sharePnl;
    /// <summary>
    /// 训练赛分享面板
    /// </summary>
    public TrainBattleSharePanl TrainBattleSharePanl;
    string rightPlayerId;

    public static void OpenNode(protocol.CollegeBattleSettle_S2C collegeBattleSettle)
	{
        var node = NodeManager.OpenFloatNode<GameOverBattleNode>();
        // OpenFloatNode may yield no node; Unity's null check then skips the settlement.
        if (node)
        {
            node.DisposeSettleNetEvent(collegeBattleSettle);
        }
	}

	public override void Init()
	{
		base.Init();
		UGUIEventListener.Get(returnBtn).onClick = ReturnBtnEvent;
		UGUIEventListener.Get(shareBtn).onClick = ShareBtnEvent;
	}

	public override void Open()
	{
		base.Open();
		SetLeftPlayerHead();
        SetRightPlayerHead(MatchManager.Instance.GetBattlePlayer(string.Empty));
	}

	private void ReturnBtnEvent(GameObject go)
	{
		GameManager.Instance.GameExit();
	}

	private void ShareBtnEvent(GameObject go)
    {
        BattleSharePanl.SetActive(true);
        // The panel is activated first, and the capture waits a frame so the panel is drawn into
        // the screenshot. It is hidden again once the texture arrives, before the share panel
        // opens. The key passed on is the button's name plus a fixed suffix.
        UIUtils.PrintScreenNextFrame(delegate (Texture2D texture2d) {
            BattleSharePanl.SetActive(false);
            ShareNode.OpenSharePanelForPrintScreen(go.name + "GameOverBattle", texture2d, "450200010", "450200011");
        });
	}

    /// <summary>
    /// 处理结算的网络事件
    /// </summary>
    private void DisposeSettleNetEvent(protocol.CollegeBattleSettle_S2C collegeBattleSettle)
    {
        // A result whose userId matches the local user drives the left side, including the win or
        // fail art. Every other result goes to the right side, so with several opponents the last
        // one listed sets the right text and score.
        for (int i = 0; i < collegeBattleSettle.battlePlayerResult.Count; i++)
        {
            if (collegeBattleSettle.battlePlayerResult[i].userId == UserInfoModel.Instance.userId)
            {
                switch (collegeBattleSettle.battlePlayerResult[i].matchResult)
                {
                    case protocol.MatchResult.WIN:
                        win.SetActive(true);
                        fail.SetActive(false);
                        leftResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100005"));
                        break;
                    case protocol.MatchResult.FAIL:
                        win.SetActive(false);
                        fail.SetActive(true);
                        leftResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100004"));
                        break;
                    // A draw shows the fail art and uses the same text id as a loss.
                    case protocol.MatchResult.DRAW:
                        win.SetActive(false);
                        fail.SetActive(true);
                        leftResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100004"));
                        break;
                }
                TextUtils.NumRollAnimation(leftScoreText, collegeBattleSettle.battlePlayerResult[i].score);
            }
            else
            {
                switch (collegeBattleSettle.battlePlayerResult[i].matchResult)
                {
                    case protocol.MatchResult.WIN:
                        rightResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100005"));
                        break;
                    case protocol.MatchResult.FAIL:
                        rightResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100004"));
                        break;
                    case protocol.MatchResult.DRAW:
                        rightResultText.SetText(MultilingualManager.Instance.GetTextDescribeFromId("450100004"));
                        break;
                }

                TextUtils.NumRollAnimation(rightScoreText, collegeBattleSettle.battlePlayerResult[i].score);
            }
        }
    }

    private void SetLeftPlayerHead()
    {
        // With a name of "Ace" at name level 3, the label reads "Ace - Lv.3".
        string name = string.Format("{0} - Lv.{1}", UserInfoModel.Instance.currentName, UserInfoModel.Instance.currentNameLevel);
        leftPlayer.ShowHead(name, UserInfoModel.Instance.vipLevel, UserInfoModel.Instance.userId, UserInfoModel.Instance.nick,
            UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel, UserInfoModel.Instance.sex);
    }

    private void SetRightPlayerHead(BattlePlayerInfo Player)
    {
        rightPlayerId = Player.userId;

        rightPlayer.ShowHead(Player.EmenyName, Player.Vip, Player.User.userId, Player.User.nickName, Player.Head,
            Player.User.battleLevel, Player.User.sex);
    }
}
