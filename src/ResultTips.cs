/*
 * Result label that shows the right or wrong word, jumps to the start position and tweens to the
 * target over 0.3 seconds, then calls Die.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

/// <summary>
/// 反馈蒙层
/// </summary>
[XLua.Hotfix]
public class ResultTips : ResultBase
{

    public MultilingualText Text; // 蒙层文字

    /// <summary>
    /// 设置文本
    /// </summary>
    /// <param name="_res"></param>
    void SetResult(bool _res)
    {
        if (_res)
            Text.SetText("正确");
        else
            Text.SetText("错误");
    }

    /// <summary>
    /// 获取物体
    /// </summary>
    public override void Revived(bool _result, Vector3 origPos, Vector3 targetPos, UnityAction ua = null)
    {
        base.Revived(_result, origPos, targetPos, ua);
        SetResult(_result);
        transform.position = origPos;
        // Die is passed as the completion callback, so the label's life ends when the move
        // finishes, with no separate timer.
        transform.DOMove(targetPos, 0.3f).OnComplete(Die);
    }
    
    /// <summary>
    /// 死亡
    /// </summary>
    public override void Die()
    {
        base.Die();
    }
}
