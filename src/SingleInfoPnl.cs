/*
 * Single-player info panel. Init shows the history score and level, enables the difficulty
 * selector only for CHALLENGE, and fills in the description, game name and icon. OnPlayGame is
 * bound to the ready page's play button and requests the game process for the current battle type
 * and game.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class SingleInfoPnl : MonoBehaviour
{
    public Text maxScore;
    public Text curGameBattleLevel;
    public MultilingualText describeText;
    public MultilingualText gameNameTxt;
    public Image gameIcon;
    public SelectHardContrl selectHardContrl;

    private string content;

    public void Init()
    {
        gameObject.SetActive(true);
        maxScore.text = GameManager.Instance.HistoryMaxScore.ToString();
        curGameBattleLevel.text = ("Lv. " + GameManager.Instance.HistoryMaxLv);
        selectHardContrl.ReflushLevelConfigInfo(GameManager.Instance.gameBattleType == GameBattleType.CHALLENGE);

        content = MultilingualManager.Instance.GetTextDescribeFromId("450400046");
        // The description is cut down with ReduceStringToLength using a limit of 46.
        describeText.text = MiscUtils.ReduceStringToLength(content, 46);
        gameNameTxt.text = GameManager.Instance.GetGameName(null);
        
        gameIcon.sprite = GameManager.Instance.GetGameDisPlay(null);
        
    }

    public  void OnPlayGame(GameObject go)
    {
        GameManager.Instance.SendGetGameProcess(GameManager.Instance.gameBattleType, GameManager.Instance.GameID);
        
    }
}
