/*
 * A clickable fish that wanders to random points inside the pass's LimitArea and reports bullet
 * hits back to the pass. Clicking its picture asks Game12Pass to shoot at it. Active starts the
 * idle animation and the movement. Hit turns the first hit into a right result and any later one
 * into a wrong result.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using protocol;
using XLua;

namespace Game12Page
{
[Hotfix]
public class Game12Fish : Game12ActorBase
{
    public Transform Head;     //鱼头部坐标
    public bool IsHit;         //鱼是否被击中

    /// <summary>
    /// 监听添加
    /// </summary>
    private void Awake()
    {
        UGUIEventListener.Get(Pic.gameObject, "BtnClick").onClick = OnSelect;
    }

    /// <summary>
    /// 点击传参
    /// </summary>
    /// <param name="go"></param>
    private void OnSelect(GameObject go)
    {
        GamePass.Shoot(this);
    }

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
        // The heading correction is scaled by frame time and RotateSpeed. A 90 degree gap with
        // deltaTime 0.02 and RotateSpeed 5 turns the fish 9 degrees this frame.
        float angle_temp = MiscUtils.VectorAngle(transform.up, directionNormal); //计算 两个size=1 向量 顺时针夹角角度
        angle_temp *= Time.deltaTime * this.RotateSpeed;

        transform.localRotation = Quaternion.AngleAxis(transform.localEulerAngles.z - angle_temp, Vector3.forward);

        //如果当前差距小于每帧可以移动的距离，那么重新选取目标点
        if (tempDis <= tempSpeedPerSecond)
        {
            // When the target is within one frame's step, a new target is picked instead, and the
            // fish does not move this frame.
            TargetPoint = SearchTarget();
        }
        //否则，移动
        else
        {
            transform.localPosition += directionNormal * tempSpeedPerSecond;
        }
    }

    /// <summary>
    /// 求两个向量的角度
    /// </summary>
    /// <param name="from"></param>
    /// <param name="to"></param>
    /// <returns></returns>
    float VectorAngle(Vector2 from, Vector2 to)
    {
        float angle;

        Vector3 cross = Vector3.Cross(from, to);
        angle = Vector2.Angle(from, to);
        // The sign comes from the z of the cross product. From (0,1) to (1,0) gives z = -1 and
        // returns +90; the opposite turn returns -90.
        return cross.z > 0 ? -angle : angle;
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
        // Unlike the base overload, this one stores the pass and leaves Type unchanged.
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
        base.Die();
        IsMove = false;
        transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// 普通敌态进行激活回调
    /// </summary>
    public override void Active()
    {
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
        return new Vector3(UnityEngine.Random.Range(-GamePass.LimitArea.x, GamePass.LimitArea.x), UnityEngine.Random.Range(-GamePass.LimitArea.y, GamePass.LimitArea.y), 0);
    }

    /// <summary>
    /// 判断
    /// </summary>
    public void Hit()
    {
        // IsHit records an earlier hit, so only the first hit counts as right.
        if (IsHit)
        {
            SetState(ACROESTATE.WRONG);
            GamePass.SetResult(this.Head, false);
        }
        else
        {
            SetState(ACROESTATE.RIGHT);
            IsHit = true;
            GamePass.SetResult(this.Head, true);
            
        }
    }
}
}
