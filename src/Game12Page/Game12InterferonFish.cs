/*
 * A distractor fish that wanders inside the pass's LimitArea with the same random-target movement
 * as Game12Fish, but without click handling or hit reporting.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Game12Page
{
[Hotfix]
public class Game12InterferonFish : Game12ActorBase
{
    /// <summary>
    /// 更新
    /// </summary>
    private void Update()
    {
        if (IsMove == true)
        {
            AutoMove();
        }
    }

    /// <summary>
    /// 自动移动
    /// </summary>
    void AutoMove()
    {
        Vector3 direction = this.TargetPoint - transform.localPosition;
        Vector3 directionNormal = direction.normalized;
        float tempDis = Vector3.Distance(TargetPoint, transform.localPosition);   //计算direction长度   size相同
        float tempSpeedPerSecond = this.MoveSpeed * Time.deltaTime;       //每帧移动长度
        float angle_temp = MiscUtils.VectorAngle(transform.up, directionNormal); //计算 两个size=1 向量 顺时针夹角角度
        // The turn per frame is the angle to the target times deltaTime and RotateSpeed, so larger
        // gaps turn faster.
        angle_temp *= Time.deltaTime * this.RotateSpeed;

        transform.localRotation = Quaternion.AngleAxis(transform.localEulerAngles.z - angle_temp, Vector3.forward);

        //如果当前差距小于每帧可以移动的距离，那么重新选取目标点
        if (tempDis <= tempSpeedPerSecond)
        {
            // Reaching the target within one frame's step picks a fresh target instead of moving
            // this frame.
            TargetPoint = SearchTarget();
        }
        //否则，移动
        else
        {
            transform.localPosition += directionNormal * tempSpeedPerSecond;
        }
    }

    /// <summary>
    /// 设置鱼
    /// </summary>
    /// <param name="_gamePass"></param>
    /// <param name="curScale"></param>
    /// <param name="curMoveSpeed"></param>
    /// <param name="curRotateSpeed"></param>
    public void SetProperty(Game12Pass _gamePass, float curScale, float curMoveSpeed, float curRotateSpeed)
    {
        GamePass = _gamePass;
        MoveSpeed = curMoveSpeed;
        RotateSpeed = curRotateSpeed;
        transform.localScale = new Vector3(curScale, curScale, curScale);
    }

    /// <summary>
    /// 普通状态进行死亡回调归为
    /// </summary>
    public override void Die()
    {
        // Stops movement and resets rotation to identity, so the fish starts unrotated when it is
        // reactivated.
        base.Die();
        IsMove = false;
        transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// 普通敌态进行激活回调
    /// </summary>
    public override void Active()
    {
        // The base call sets up the idle animation first; then movement starts toward a freshly
        // drawn target.
        base.Active();
        IsMove = true;
        TargetPoint = SearchTarget();
    }

    /// <summary>
    /// 新目标（搜寻）
    /// </summary>
    /// <returns></returns>
    Vector3 SearchTarget()
    {
        // Each coordinate is drawn uniformly from -LimitArea to +LimitArea on its axis, and z
        // stays 0.
        return new Vector3(UnityEngine.Random.Range(-GamePass.LimitArea.x, GamePass.LimitArea.x), UnityEngine.Random.Range(-GamePass.LimitArea.y, GamePass.LimitArea.y), 0);
    }
}
}
