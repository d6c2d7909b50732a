using LitJson;
using protocol;
using UnityEngine;

[XLua.Hotfix]
public class BattlePlayerInfo
{

    /// <summary>
    /// 玩家信息
    /// </summary>
    public MatchUser User;


    /// <summary>
    /// 头像
    /// </summary>
    public Sprite Head;
    /// <summary>
    /// 当前的分数
    /// </summary>
    public int currentScore;
    /// <summary>
    /// 游戏失败次数
    /// </summary>
    public int currentFailCount;
    /// <summary>
    /// 当前回合单独的失败次数
    /// </summary>
    public int currentRoundFailCount;

    /// <summary>
    /// 对战速度
    /// </summary>
    public float MoveSpeed;

    /// <summary>
    /// 每一关得分
    /// </summary>
    public float DisPlusScore;

    /// <summary>
    /// 积分
    /// </summary>
    public float Mileage;

    /// <summary>
    /// VIP等级
    /// </summary>
    public int Vip;

    /// <summary>
    /// 对方的绰号名字
    /// </summary>
    public string EmenyName;

    /// <summary>
    /// 玩家的userID
    /// </summary>
    [HideInInspector]
    public string userId;

    /// <summary>
    /// Counters start at zero for a new match.
    /// </summary>
    public BattlePlayerInfo(MatchUser _user)
    {
        User = _user;
        userId = _user.userId;
        currentScore = 0;
        currentScore = 0;
        currentFailCount = 0;
        currentRoundFailCount = 0;
        // Builds the display title from the appellation name plus its level. For example, a title
        // at level 3 reads "Title Lv.3".
        EmenyName = string.Format("{0} Lv.{1}",RoleNameManager.Instance.GetLevelName(_user.appellationId.ToString()), _user.appellationLevel);
    }
}
