using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameRoundNode : Node
{
    public MultilingualText Txt;
    
    public override void Open()
    {
        base.Open();
        // Shows "current/total" each time the node opens (nothing closes it, so the open node is opened again each round).
        // For example, round 2 of 5 shows "2/5".
        Txt.SetText(GameManager.Instance.GamePage.gameModel.currentRound+"/"+GameManager.Instance.GamePage.gameModel.allRoundNum);
    }

}
