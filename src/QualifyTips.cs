/*
 * Matchmaking wait panel. ShowTips starts an elapsed-time counter and, when head icons and the
 * nickname config are present, a timer that keeps swapping the opponent slot to a random icon.
 * Update advances both each frame and HideTips stops them. Init must run first, since it sets the
 * owning node, the cancel handler and the config. Cancelling plays the animation backwards, then
 * closes the node and cancels the match.
 */
using System;
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class QualifyTips : MonoBehaviour
{
    public CommonAnimation CommonAnimation;

    public BattleMatchTipsNode BaseNode;
    public GameObject BtnCancelMatch;
    public GameObject ExpMatchTimeNode;
    public GameObject RealMatchTimeNode;

    public MultilingualText ExpMatchTime;
    public MultilingualText RealMatchTime;

    public RoleHead LeftPlayerHead;
    public RoleHead RightPlayerHead;
    public Sprite[] HeadIcon;

    private bool IsMatchTimer; //匹配倒计时
    private bool IsRandHead; //随机头像
    private float MatchTime; //匹配用时
    private float LocalRandHeadTime; //随机头像计时
    /// <summary>
    /// Seconds between opponent icon swaps; the constructor sets it to 0.2.
    /// </summary>
    public float RandHeadTime; //随机头像切换时间间隔

    //玩家昵称配置
    private LitJson.JsonData NickNameConfig;

    public QualifyTips()
    {
        RandHeadTime = 0.2f;
    }

    private void Update()
    {
        if (IsMatchTimer)
        {
            // Kept as a float and truncated for display, so 2.9 seconds shows as 2.
            MatchTime += Time.deltaTime;
            SetRealMatchTime((int) MatchTime);
        }

        if (IsRandHead)
        {
            // Counts down; once below zero the icon swaps and the countdown reloads, so with 0.2
            // the head changes about five times a second.
            LocalRandHeadTime -= Time.deltaTime;
            if (LocalRandHeadTime < 0)
            {
                RandHead();
                LocalRandHeadTime = RandHeadTime;
            }
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(BattleMatchTipsNode battleMatchTipsNode)
    {
        BaseNode = battleMatchTipsNode;

        UGUIEventListener.Get(BtnCancelMatch, "BtnClick").onClick = OnCancelMatch;
        
        NickNameConfig = ConfigCache.Instance.GetCacheData("nicknameconfig");

        RightPlayerHead.HideHead();
        // Builds "name - Lv.N" from the local user, e.g. a name-level of 3 gives "Player - Lv.3".
        string strlvl = string.Format("{0} - Lv.{1}",
            UserInfoModel.Instance.currentName,
            UserInfoModel.Instance.currentNameLevel);
        LeftPlayerHead.ShowHead(strlvl, UserInfoModel.Instance.vipLevel,
            UserInfoModel.Instance.userId, UserInfoModel.Instance.nick,
            UserInfoModel.Instance.headImg, UserInfoModel.Instance.battleLevel, UserInfoModel.Instance.sex);
    }

    /// <summary>
    /// 显示提示
    /// </summary>
    public void ShowTips()
    {
        BtnCancelMatch.gameObject.SetActive(true);
        SetExpMatchTime(MatchManager.Instance.MatchWaitTime);
        MatchTime = 0;
        IsMatchTimer = true;

        // Random heads run only when there are icons to pick from and the nickname config loaded;
        // otherwise only the elapsed timer runs.
        if ((HeadIcon != null) && (HeadIcon.Length > 0) && (NickNameConfig != null))
        {
            IsRandHead = true;
            LocalRandHeadTime = RandHeadTime;
        }
        RealMatchTimeNode.gameObject.SetActive(true);
        ExpMatchTimeNode.gameObject.SetActive(true);
        RightPlayerHead.HideHead();
        gameObject.SetActive(true);
    }

    /// <summary>
    /// 关闭提示
    /// </summary>
    public void HideTips()
    {
        IsRandHead = false;
        IsMatchTimer = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 随机选择头像
    /// </summary>
    private void RandHead()
    {
        //随机的头像
        int randHead = UnityEngine.Random.Range(0, HeadIcon.Length);

        string randNickName = String.Empty;

        int randLvl = 0;

        // The int overload of Random.Range excludes its maximum, so the index stays inside
        // HeadIcon. The slot gets userId "-1" and the local player's VIP and battle level.
        RightPlayerHead.ShowHead(
            string.Empty,
            UserInfoModel.Instance.vipLevel, "-1", randNickName, HeadIcon[randHead], UserInfoModel.Instance.battleLevel,
            randLvl);
    }

    /// <summary>
    /// 设置真实匹配时间
    /// </summary>
    /// <param name="matchTime"></param>
    private void SetRealMatchTime(int matchTime)
    {
        // The looked-up text is used as a format string, with matchTime filling its {0}.
        RealMatchTime.SetText(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("200100006"), matchTime));
    }

    /// <summary>
    /// 设置预估匹配时间
    /// </summary>
    /// <param name="matchTime"></param>
    private void SetExpMatchTime(int matchTime)
    {
        ExpMatchTime.SetText(string.Format(MultilingualManager.Instance.GetTextDescribeFromId("200100005"), matchTime));
    }

    /// <summary>
    /// 点击取消匹配按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnCancelMatch(GameObject go)
    {
        if (CommonAnimation)
        {
            CommonAnimation.isFoward = false;

            // Closing and cancelling wait until the reverse animation ends; if CommonAnimation is
            // absent, the click does nothing.
            CommonAnimation.scaleEndAction = () =>
            {
                BaseNode.Close(true);
                MatchManager.Instance.CancelMatch();
            };
            CommonAnimation.Play();
        }
    }

    /// <summary>
    /// 对方取消匹配
    /// </summary>
    public void OtherPlayerCancelMatchGame(string userid)
    {
        // Checked against the right head's object name; on a match the slot is cleared and
        // ShowTips restarts the timer from zero.
        if (userid == RightPlayerHead.name)
        {
            RightPlayerHead.HideHead();
            ShowTips();
        }
    }
}
