/*
 * On Start, copies a finished training battle's result onto a share card. The left head comes from
 * the player's own UserInfoModel and the right head from MatchManager's battle player for an empty
 * key. The result line formats a localized template with the left score text, and both result
 * labels are copied from GameOverBattleNode's texts.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class TrainBattleSharePanl : MonoBehaviour
{
    public GameOverBattleNode GameOverBattleNode;
    public Text battleResultTxt;
    public BattleReadyPlayer leftPlayer;
    public BattleReadyPlayer rightPlayer;
    public MultilingualText leftResultText;
    public MultilingualText rightResultText;
   
    void Start ()
    {
        SetLeftPlayerHead();
        SetRightPlayerHead(MatchManager.Instance.GetBattlePlayer(string.Empty));
        var temp = MultilingualManager.Instance.GetTextDescribeFromId("450100015");
        battleResultTxt.text = string.Format(temp, GameOverBattleNode.leftScoreText.text);
        leftResultText.text = GameOverBattleNode.leftResultText.text;
        rightResultText.text = GameOverBattleNode.rightResultText.text;
    }

    void SetLeftPlayerHead()
    {
        // The title line is the name followed by " - Lv." and the name level, for example "Name -
        // Lv.3".
        var temp = string.Format("{0} - Lv.{1}", UserInfoModel.Instance.currentName, UserInfoModel.Instance.currentNameLevel);
        leftPlayer.ShowHead(temp,  
            UserInfoModel.Instance.vipLevel, UserInfoModel.Instance.userId, UserInfoModel.Instance.nick,
            UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel,
            UserInfoModel.Instance.sex, false);
    }

    /// <summary>
    /// The opponent's isReady flag is passed as the last argument, while the left head always gets
    /// false.
    /// </summary>
    void SetRightPlayerHead(BattlePlayerInfo Player)
    {
        rightPlayer.ShowHead(Player.EmenyName,
            Player.Vip, Player.User.userId, Player.User.nickName, Player.Head, Player.User.battleLevel, Player.User.sex, Player.User.isReady);
    }
}
