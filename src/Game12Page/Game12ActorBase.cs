/*
 * Shared base for the fish actors. It holds one sprite frame list per state, drives the
 * SequenceAnimation from a small state machine, and stores the scale, movement and rotation
 * settings that subclasses use to move. Frames must be registered with SetStateFrame before
 * SetState reads them. Active switches to the looping idle animation, and a RIGHT state plays once
 * before BackIdel returns it to idle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using UnityEngine.Events;
using protocol;

namespace Game12Page
{
/// <summary>
/// 鱼的基类
/// </summary>
[Hotfix]
public class Game12ActorBase : MonoBehaviour
{
    /// <summary>
    /// Noda-GamePass
    /// </summary>
    public Game12Pass GamePass;

    /// <summary>
    /// Node - 各类组件
    /// </summary>
    public SequenceAnimation Anim;
    public Image Pic;

    /// <summary>
    /// 属性
    /// </summary>
    public enum ACTORTYPE
    {
        NORMAL,//普通敌态
        INTERFERON,//干扰物
        ENV//背景，装饰
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum ACROESTATE
    {
        NONE,
        IDEL,
        RIGHT,
        WRONG,
    }

    /// <summary>
    /// Value - 基础字段
    /// </summary>
    public ACTORTYPE Type;
    public bool IsAlive;
    protected bool IsMove;
    protected Vector3 TargetPoint = new Vector3(0, 0, 0);
    protected float MoveSpeed;
    protected float RotateSpeed;

    /// <summary>
    /// 状态动画序列
    /// 一般包括三个状态（待机，正确，错误）
    /// </summary>
    protected Dictionary<ACROESTATE, List<Sprite>> StarFrameDic;
    /// <summary>
    /// Starts at NONE, the enum default, so a first SetState(NONE) does nothing.
    /// </summary>
    protected ACROESTATE CurState;

    /// <summary>
    /// 播放速度要开放修改接口
    /// </summary>
    public int idelFps = 8;
    public int rightFps = 8;

    private void OnDestroy()
    {
        StarFrameDic = null;
    }

    /// <summary>
    /// 转化-用于外接动画帧数组WITH内部list
    /// </summary>
    /// <param name="_array"></param>
    /// <returns></returns>
    private List<Sprite> ArrayConverToList(Sprite[] _array)
    {
        // A null array stays null, so that state later yields null frames; otherwise the sprites
        // are copied into a new list.
        if (_array == null) return null;

        List<Sprite> temp_list = new List<Sprite>();
        for (int i = 0; i < _array.Length; i++)
        {
            temp_list.Add(_array[i]);
        }
        return temp_list;
    }

    /// <summary>
    /// 动画帧数据录入
    /// </summary>
    /// <param name="_state">addWITH键值</param>
    /// <param name="_sprites">外接动画帧数组</param>
    public void SetStateFrame(ACROESTATE _state, Sprite[] _sprites)
    {
        // The dictionary is created on the first call; an existing key has its frames replaced,
        // and a new key is added.
        if (StarFrameDic != null)
        {
            if (StarFrameDic.ContainsKey(_state))
            {
                StarFrameDic[_state] = ArrayConverToList(_sprites);
                return;
            }
        }
        else
        {
            StarFrameDic = new Dictionary<ACROESTATE, List<Sprite>>();
        }

        StarFrameDic.Add(_state, ArrayConverToList(_sprites));
    }

    /// <summary>
    /// 动画帧数据置出
    /// </summary>
    /// <param name="_state"></param>
    private List<Sprite> GetStateFrame(ACROESTATE _state)
    {
        // Assumes SetStateFrame has already created the dictionary. A state with no registered
        // frames gives null.
        if (StarFrameDic.ContainsKey(_state))
        {
           return StarFrameDic[_state];
        }
        return null;
    }

    /// <summary>
    /// 动画播放控制
    /// </summary>
    /// <param name="_state"></param>
    public virtual void SetState(ACROESTATE _state)
    {
        // Asking for the current state again is ignored, so a playing idle loop is not rewound on
        // every call.
        if (CurState == _state) return;

        switch (_state)
        {
            case ACROESTATE.NONE:
                // NONE shows the idle frames but halts playback.
                Anim.SpriteFrames = GetStateFrame(ACROESTATE.IDEL);
                Anim.Stop();
                break;
            case ACROESTATE.IDEL:
                Anim.SpriteFrames = GetStateFrame(_state);
                Anim.FPS = idelFps;
                Anim.Loop = true;
                Anim.Rewind();
                break;
            case ACROESTATE.RIGHT:
                Anim.SpriteFrames = GetStateFrame(_state);
                Anim.FPS = rightFps;
                // Plays once, and the end callback returns the actor to IDEL. For example: Active
                // gives IDEL, a hit gives RIGHT, and when that animation ends the actor is back in
                // IDEL.
                Anim.Loop = false;
                Anim.onPlayEndCall = new UnityAction(BackIdel);
                break;
            // WRONG changes no animation settings; only CurState is recorded.
            case ACROESTATE.WRONG:
                break;
        }
        CurState = _state;
    }

    /// <summary>
    /// 正确动画结束 - 回到IDLE状态
    /// </summary>
    private void BackIdel()
    {
        SetState(ACROESTATE.IDEL);
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    /// <param name="type"></param>
    /// <param name="curScale"></param>
    /// <param name="curMoveSpeed"></param>
    /// <param name="curRotateSpeed"></param>
    public void SetProperty(ACTORTYPE type, float curScale, float curMoveSpeed, float curRotateSpeed)
    {
        Type = type;
        transform.localScale = new Vector3(curScale, curScale, curScale);
        MoveSpeed = curMoveSpeed;
        RotateSpeed = curRotateSpeed;
    }

    /// <summary>
    /// 激活状态
    /// </summary>
    public virtual void Active()
    {
        IsAlive = true;
        SetState(ACROESTATE.IDEL);
    }

    /// <summary>
    /// 死亡状态
    /// </summary>
    public virtual void Die()
    {
        IsAlive = false;
    }

}
}
