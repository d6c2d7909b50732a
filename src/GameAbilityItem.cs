/*
 * Shows one game row in the ability list and sends the player's actions. Battle and challenge ask
 * GameManager for a game process config, and the plus and minus buttons ask the server to reset
 * this game's level. SetProperty fills the row from a GameInfo, so GameID and Power hold that
 * game's values when a button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameAbilityItem : MonoBehaviour
{
    #region 变量

    public GameObject BtnBattle;
    public GameObject BtnChallenge;
    public MultilingualText LevelScore;
    public MultilingualText Level;
    public MultilingualText GameName;
    public MultilingualText GameIntroduce;
    public Image GameDisPlay;

    public int GameID;
    public int level;
    /// <summary>
    /// Copied into GameManager.Power just before a challenge starts.
    /// </summary>
    public int Power;

    public GameObject btnAddLevel;
    public GameObject btnDeleteLevel;
    #endregion

    #region 方法
    public void Init()
    {
        UGUIEventListener.Get(BtnBattle, "BtnClick").onClick = OnBattle;
        UGUIEventListener.Get(BtnChallenge, "BtnClick").onClick = OnChallenge;

        // The field changes at once. The shown level comes from SetLevelNum when the row is filled
        // again from a new list.
        UGUIEventListener.Get(btnAddLevel, "BtnClick").onClick = (a) =>
        {
            ChangeGameLevel(++level);
        };

        UGUIEventListener.Get(btnDeleteLevel, "BtnClick").onClick = (a) =>
        {
            ChangeGameLevel(--level);
        };
    }

    /// <summary>
    /// Levels below 1 are never sent. For example, at level 1 the minus button passes 0 and no
    /// message goes out.
    /// </summary>
    private void ChangeGameLevel(int targetLevel)
    {
        if (targetLevel <= 0)
        {
            return;
        }

        Msg_C2S msg = new Msg_C2S()
        {
            protoId = ProtoId.RESET_GAME_LEVEL_C2S,
            resetGameLevel_C2S = new ResetGameLevel_C2S()
            {
                gameId = GameID,
                Level = targetLevel
            }
        };

        MessageProcessor.SendMessage(msg);
    }

    public void SetProperty(GameInfo _gameInfo)
    {
        GameID = _gameInfo.gameId;
        var gameid = GameID.ToString();
        SetLevel(gameid, _gameInfo.gameLevel);
        // The server's difficulty string is shown upper-cased as the level score.
        SetLevelScore(_gameInfo.difficulty);
        SetGameDisPlay(GameManager.Instance.GetGameDisPlay(gameid));
        SetGameName(GameManager.Instance.GetGameName(gameid));
        SetGameIntroduce(GameManager.Instance.GetGameIntroduce(gameid));
        Power = _gameInfo.powerSingle;
    }
    private void OnChallenge(GameObject go)
    {
        GameManager.Instance.Power = Power;
        GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, GameID);
    }
    private void OnBattle(GameObject go)
    {
        GameManager.Instance.SendGetGameProcessConfig(GameBattleType.BATTLE, GameID);
    }
    private void SetGameDisPlay(Sprite _sprite)
    {
        GameDisPlay.sprite = _sprite;
        // A white color leaves the sprite untinted.
        GameDisPlay.color = Color.white;
    }

    public void SetLevel(string gameid, int level)
    {
        SetLevelNum(level);
    }

    private void SetLevelScore(string gameid, int level)
    {
        LevelScore.text = GameManager.Instance.GetGameLevelScore(gameid, level).ToUpper();
    }

    private void SetLevelScore(string level)
    {
        LevelScore.text = level.ToUpper();
    }

    private void SetLevelNum(int level)
    {
        this.level = level;
        // Level 3 shows as "Lv.3".
        Level.text = "Lv." + level;
    }

    private void SetGameName(string str)
    {
        GameName.SetText(str);
    }

    private void SetGameIntroduce(string str)
    {
        GameIntroduce.SetText(str);
    }
    #endregion
}
