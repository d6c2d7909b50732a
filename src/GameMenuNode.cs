/*
 * In-game menu that opens as a floating node. Init sets the sound and music toggles from
 * AudioManager and wires each button. Open chooses which buttons to show from GameManager's battle
 * type. Each toggle is the inverse of a mute flag, so on means not muted.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameMenuNode : Node {

    public GameObject btnBack;          // 返回游戏
    public GameObject btnReset;         // 刷新游戏
    public GameObject btnExit;          // 退出游戏
    public RadioButton toggleSound;     // 声音开关
    public RadioButton toggleMusic;     // 音乐开关

    public GameObject btnPass;          // 测试用：过关

    public static void OpenGameMenu(GamePageBase gamePageBase)
    {
        GameMenuNode node = NodeManager.OpenFloatNode<GameMenuNode>();
        if (node)
        {
            // Reset is shown here only for CHALLENGE; the null check covers OpenFloatNode
            // returning no node.
            node.btnReset.SetActive(GameManager.Instance.gameBattleType == GameBattleType.CHALLENGE);
        }
    }

    public static void CloseGameMenu()
    {
        GameMenuNode node = NodeManager.GetNode<GameMenuNode>();
        if (node)
        {
            node.Close(true);
        }
    }

	public override void Init()
    {
        base.Init();

        // Toggle values are set before the onValueChanged handlers are assigned, so these handlers
        // cannot fire while the values are loaded.
        ReflushState();

        UGUIEventListener.Get(btnBack, "BtnClick").onClick = BackGameBtnEvent;
        UGUIEventListener.Get(btnReset, "BtnClick").onClick = ResetGameBtnEvent;
        UGUIEventListener.Get(btnExit, "BtnClick").onClick = ExitGameBtnEvent;
        toggleSound.onValueChanged = SetSoundToogleEvent;
        toggleMusic.onValueChanged = SetMusicToogleEvent;

        // Sends a level-cleared message straight to the server and closes the menu.
        UGUIEventListener.Get(btnPass, "BtnClick").onClick = (a) => 
        {
            MessageProcessor.SendMessage(ProtoId.GAME_OVER_SUCCESS_C2S);
            Close(true);
        };
    }

    public override void Open()
    {
        base.Open();

        // CHALLENGE and COLLEGE get the single-player menu, the four battle types get the battle
        // menu, and any other type keeps the visibility it already has.
        switch (GameManager.Instance.gameBattleType)
        {
            case GameBattleType.CHALLENGE:
            case GameBattleType.COLLEGE:
                ResetSingleMenu();
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.FRIENDS_BATTLE:
                ResetBattleMenu();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reset is shown and then hidden, so in battle modes it ends up hidden while sound, music and
    /// exit are shown.
    /// </summary>
    private void ResetBattleMenu()
    {
        btnReset.gameObject.SetActive(true);
        btnReset.gameObject.SetActive(false);
        
        toggleSound.gameObject.SetActive(true);
        toggleMusic.gameObject.SetActive(true);
        btnExit.gameObject.SetActive(true);
    }

    /// <summary>
    /// Single-player modes show every button, including reset.
    /// </summary>
    private void ResetSingleMenu()
    {
        btnReset.gameObject.SetActive(true);
        btnReset.gameObject.SetActive(true);
        toggleSound.gameObject.SetActive(true);
        toggleMusic.gameObject.SetActive(true);
        btnExit.gameObject.SetActive(true);
    }

    private void ReflushState()
    {
        toggleMusic.isTrue = !AudioManager.Instance.GetMusicMute();
        toggleSound.isTrue = !AudioManager.Instance.GetSoundMute();
    }
    
    private void SetSoundToogleEvent(bool value)
    {
        AudioManager.Instance.SetSoundMute(!value);
    }

    private void SetMusicToogleEvent(bool value)
    {
        AudioManager.Instance.SetMusicMute(!value);
    }

    private void BackGameBtnEvent(GameObject go)
    {
        Close(true);
    }

    private void ResetGameBtnEvent(GameObject go)
    {
        Close(true);
        GameManager.Instance.GameReset();
    }

    /// <summary>
    /// Closes the menu, then exits the game, then gives up the matched battle, in that order.
    /// </summary>
    private void ExitGameBtnEvent(GameObject go)
    {
        Close(true);
        GameManager.Instance.GameExit();
        MatchManager.Instance.GiveUpBattle();
    }
}
