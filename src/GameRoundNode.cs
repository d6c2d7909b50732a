using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class GameRoundNode : Node
{
    public MultilingualText Txt;
    
    public override void Init()
    {
        base.Init();
        // Shows "current/total", read once at Init. For example, round 2 of 5 shows "2/5".
        Txt.SetText(GameManager.Instance.GamePage.gameModel.currentRound+"/"+GameManager.Instance.GamePage.gameModel.allRoundNum);
    }

}
