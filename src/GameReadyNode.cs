/*
 * Pre-game ready screen. The static Init(battleType, power) opens the node through NodeManager,
 * keeps it in the static instance and shows the cost. It then shows the single-player panel with
 * its play button for challenge and college, or the battle panel with its ready button for the
 * competitive types. The instance Init binds the buttons and subscribes to two unlock-grade server
 * replies: the info reply fills and shows unlockGameHardTips, and the unlock result either
 * re-requests the challenge process config or shows an error tip that offers the store. Open hides
 * the close button for competitive types and advances the new-player guide.
 */
using UnityEngine;
using UnityEngine.UI;
using protocol;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameReadyNode : Node
{
    public static GameReadyNode instance;
    
    public GameNewGuide gameNewGuide;

    public Button btnPlayGame;
    public Button btnReady;
    
    public Button btnHelp;
    public Button btnTip;

    public SingleInfoPnl singlePnl;
    public BattleInfoPnl battlePnl;
    
    public MultilingualText titleTxt;
    public MultilingualText gameNameTxt;
    public Text costTxt;
    
    public UnlockGameHardTips unlockGameHardTips;


    public override void Init()
    {
        base.Init();
        GameManager.Instance.CloseAllGameOverNode();
        BindListener();
        // Both listeners are tied to this gameObject. The info reply follows a tap on a locked
        // grade in SelectHardItem, and the unlock reply follows the tips panel's confirm button.
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.REQUEST_UNLOCK_GAME_GRADE_INFO_S2C, ReceiveUnLockGameTips);
        MessageEventPoolManager.AddMessageListener(gameObject, ProtoId.REQUEST_UNLOCK_GAME_GRADE_S2C,ReceiveUnLockGame);
        
        titleTxt.SetText(GameManager.Instance.GetGameBattleTittle());
        gameNameTxt.SetText(GameManager.Instance.GetGameName(GameManager.Instance.GameID.ToString()));
        // The tips panel starts hidden and is shown only by ReceiveUnLockGameTips.
        unlockGameHardTips.Hide();
              
    }

    public override void Open()
    {
        base.Open();
        // The same four competitive types form the battle branch of the static Init; every other
        // type, including CHALLENGE and COLLEGE, keeps the close button.
        if (GameManager.Instance.gameBattleType == GameBattleType.BATTLE || GameManager.Instance.gameBattleType == GameBattleType.FRIENDS_BATTLE || GameManager.Instance.gameBattleType == GameBattleType.QUALIFY || GameManager.Instance.gameBattleType == GameBattleType.GROUP_MATCHES)
        {
            btnClose.gameObject.SetActive(false);
        }
        else
        {
            btnClose.gameObject.SetActive(true);
        }
        gameNewGuide.PlayNewGuide();

        // While the new-player guide has not been played, this moves the stored guide step on to its
        // NextGuideID. If that step has no config, nothing changes.
        if (!NewGuideManager.Instance.IsGuidePlayed)
        {
            GuideInfo guideInfo = NewGuideManager.Instance.GetGuideConfig(NewGuideManager.Instance.CurNewGuideID);

            if (guideInfo != null)
            {
                NewGuideManager.Instance.NextGuide(guideInfo.NextGuideID);
            }
        }
    }

    private void BindListener()
    {
        UGUIEventListener.Get(btnHelp.gameObject, "BtnClick").onClick = Help;
        UGUIEventListener.Get(btnTip.gameObject, "BtnClick").onClick = Tip;
        // Play and Ready are handed straight to the panels. The buttons themselves are made
        // visible only by the static Init for the matching battle type.
        UGUIEventListener.Get(btnPlayGame.gameObject, "GameEnter").onClick = singlePnl.OnPlayGame;
        UGUIEventListener.Get(btnReady.gameObject, "BtnClick").onClick = battlePnl.OnReady;
    }

    /// <summary>
    /// 初始化准备页
    /// </summary>
    public static GameReadyNode Init(GameBattleType battleType,int power)
    {
        instance = NodeManager.OpenNode<GameReadyNode>();
        instance.costTxt.text = power.ToString();
        // Only the button for the chosen mode is activated. For a type outside both groups,
        // neither panel is initialised and no button is shown, though costTxt still gets the
        // power.
        switch (battleType)
        {
            case GameBattleType.CHALLENGE:
            case GameBattleType.COLLEGE:
                instance.singlePnl.Init();
                instance.btnPlayGame.gameObject.SetActive(true);
                break;
            case GameBattleType.BATTLE:
            case GameBattleType.QUALIFY:
            case GameBattleType.GROUP_MATCHES:
            case GameBattleType.FRIENDS_BATTLE:
                instance.battlePnl.Init();
                instance.btnReady.gameObject.SetActive(true);
                break;
        }

        return instance;
    }

    /// <summary>
    /// 帮助点击
    /// </summary>
    private void Help(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500003", "450400045");
    }

    private void Tip(GameObject go)
    {
        HelpTipsNode.LoadHelpContent("450500005", "450400046");
    }

    private void ReceiveUnLockGameTips(Msg_S2C msg)
    {
        unlockGameHardTips.Setproperty(msg.requestUnlockGameGradeInfo_S2C);
        unlockGameHardTips.Show();
    }

    private void ReceiveUnLockGame(Msg_S2C msg)
    {
        if (msg.requestUnlockGameGrade_S2C.result == true)
        {
            // On success the process config is re-requested for the current game, always with
            // CHALLENGE whatever the current battle type.
            GameManager.Instance.SendGetGameProcessConfig(GameBattleType.CHALLENGE, GameManager.Instance.GameID);
        }
        else
        {
            // The server code selects an ErrorDes key in SystemErrorConfig, that key is localized,
            // and a second localized line is appended. Confirming the choose-tip opens the store.
            string errorContent = ConfigCache.Instance.GetValueByKey("SystemErrorConfig", "ErrorId", (int) msg.requestUnlockGameGrade_S2C.code, "ErrorDes");
            errorContent = MultilingualManager.Instance.GetTextDescribeFromId(errorContent);
            TipManager.Instance.OpenTip(TipType.ChooseTip, errorContent + MultilingualManager.Instance.GetTextDescribeFromId("250300052"), 0, () => { NodeManager.OpenNode<StoreNode>(); }, null);
        }
        

        // The tips panel is hidden after either outcome.
        unlockGameHardTips.Hide();
    }
}
