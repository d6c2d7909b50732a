/*
 * A bullet that first refills over a cooldown and then flies to a fish's head, shrinking as it
 * closes in. LoadCD starts the fill countdown, which ends by showing the mask and setting CDOver.
 * Attack sets the target and starts the flight. Update runs both steps only while IsAlive, and on
 * arrival the bullet hides itself before calling the fish's Hit.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Game12Page
{
[Hotfix]
public class Game12Bullte : MonoBehaviour
{
    private Game12Fish Target;
    public Image Fill;
    public Image Mask;     //子弹的遮罩图片
    private float Dis;     //子弹出弹口到鱼头的距离
    private float MoveSpeed;    //子弹移动速度

    private float CDTime;      //CD固定时间
    private float LocalCDTime; //CD计时器

    private bool IsFill;    //是否填充了
    public bool IsAlive;      //子弹是否存活
    public bool IsMove;     //子弹是否移动起来
    public bool CDOver;     //子弹填充 -- 表示可以发射了

    private void Update()
    {
        //子弹不为死，进行CD填充或移动
        if (IsAlive)
        {
            if (IsFill == true)
            {
                AutoFill();
            }
            if (IsMove == true)
            {
                AutoMove();
            }
        }
    }

    /// <summary>
    /// CD计算
    /// </summary>
    void AutoFill()
    {
        // Fill is remaining time over total time. With CDTime 2 and 0.5 s elapsed it is 0.75, and
        // it reaches 0 when the countdown ends.
        LocalCDTime -= Time.deltaTime;
        float temp_fill = LocalCDTime / CDTime; ;
        //CD - 完成
        if (LocalCDTime <= 0)
        {
            //遮罩图片开启，填充图片 - 结束填充
            Mask.gameObject.SetActive(true);
            temp_fill = 0;
            IsFill = false;

            CDOver = true;
        }
        SetFill(temp_fill);
    }

    /// <summary>
    /// 移动子弹
    /// </summary>
    void AutoMove()
    {
        Vector3 targetPostion = Target.Head.transform.position;    //鱼头坐标
        float curDis = Vector3.Distance(targetPostion, transform.position);   //当前距离
        float distancePerSecond = MoveSpeed * Time.deltaTime;   //每帧移动距离
        // Scale shrinks in proportion to the remaining distance: with Dis 500 and 250 left, the
        // scale is 0.5.
        float curScale = curDis / Dis;               //通过距离计算SCALE
        transform.localScale = new Vector3(curScale, curScale, curScale);

        //如果的当前距离 小于等于 每帧移动距离，则调用鱼头方法
        if (curDis <= distancePerSecond)
        {
            // Arrival is when the remaining gap fits within this frame's step, so the bullet stops
            // at the head rather than passing it.
            Die();
            if(Target!=null)
                Target.Hit();
        }
        else
        {
            Vector3 dicPosition = targetPostion - transform.position;
            Vector3 normalDicPosition = dicPosition.normalized;
            SetPosition(transform.localPosition + normalDicPosition * distancePerSecond);
        }
    }

    /// <summary>
    /// 更改子弹位置
    /// </summary>
    /// <param name="_pos"></param>
    void SetPosition(Vector3 _pos)
    {
        transform.localPosition = _pos;
    }

    /// <summary>
    /// 对鱼开始进攻
    /// </summary>
    /// <param name="_target"></param>
    public void Attack(Game12Fish _target)
    {
        IsAlive = true;
        gameObject.SetActive(true);
        Target = _target;
        // The starting distance, which AutoMove uses as the reference for scaling the bullet.
        Dis = Vector3.Distance(Target.Head.transform.position, transform.position);
        // Flight speed is fixed here at 1000 units per second and multiplied by frame time in
        // AutoMove.
        MoveSpeed = 1000;   
        IsMove = true;
    }
    
    /// <summary>
    /// 加载CD
    /// </summary>
    /// <param name="loadBulletCDTime"></param>
    public void LoadCD(float loadBulletCDTime)
    {
        CDTime = loadBulletCDTime;
        LocalCDTime = loadBulletCDTime;
        IsFill = true;
    }

    /// <summary>
    /// 激活状态
    /// </summary>
    public void Active()
    {
        // Resets to a full bullet that is neither moving nor filling, with the mask hidden and
        // CDOver cleared.
        Mask.gameObject.SetActive(false);
        SetFill(1);
        IsAlive = true;
        IsMove = false;
        IsFill = false;
        CDOver = false;

        gameObject.SetActive(true);
    }

    /// <summary>
    /// 死亡状态
    /// </summary>
    public void Die()
    {
        IsFill = false;
        IsMove = false;
        IsAlive = false;
         
        //隐藏
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 遮罩设置
    /// </summary>
    /// <param name="_fill"></param>
    void SetFill(float _fill)
    {
        Fill.fillAmount = _fill;
    }
}
}
