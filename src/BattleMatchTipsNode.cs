/*
 * Node that hosts the QualifyTips matchmaking panel: Open starts the panel's timers and plays its
 * intro animation forward, and match success or an opponent's cancel is passed on to the same
 * panel.
 */
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class BattleMatchTipsNode : Node
{
    //匹配显示面板
    public QualifyTips QualifyBattleTips;

    public override void Init()
    {
        base.Init();
        QualifyBattleTips.Init(this);
    }

    public override void Open()
    {
        base.Open();

        //激活匹配显示
        QualifyBattleTips.ShowTips();

        if (QualifyBattleTips.CommonAnimation)
        {
            QualifyBattleTips.CommonAnimation.isFoward = true;

            // Clears the close-and-cancel callback that QualifyTips.OnCancelMatch stores on this
            // same animation, so reopening does not carry it over.
            QualifyBattleTips.CommonAnimation.scaleEndAction = null;
            QualifyBattleTips.CommonAnimation.Play();
        }
    }
    
    /// <summary>
    /// 匹配成功,关闭匹配界面
    /// </summary>
    public void MatchSuccess()
    {
        QualifyBattleTips.HideTips();
        Close(true);
    }

    /// <summary>
    /// 对方取消匹配
    /// </summary>
    public void OtherPlayerCancelMatchGame(string userid)
    {
        QualifyBattleTips.OtherPlayerCancelMatchGame(userid);
    }
}
