/*
 * Keeps the signed-in user's profile, currencies, levels and training settings in one lazily
 * created shared instance, which server replies update through the Refresh methods. The gold,
 * diamond, badge, battle level and power refreshes each store the value and then invoke their
 * delegate when it has subscribers, so UI code follows changes by subscribing. RefreshUserData
 * copies a whole profile and finishes by resolving the head sprite, and that is the point at which
 * userInfoChange fires. ClearLoginState drops the shared instance and the saved token keys, so the
 * next access starts from an empty model.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

/// <summary>
/// 用户数据Model
/// </summary>
public class UserInfoModel
{
    static UserInfoModel instance;
    /// <summary>
    /// The getter creates a new model when none exists. Setting the instance to null, as
    /// ClearLoginState does, makes the next read create a fresh model.
    /// </summary>
    public static UserInfoModel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UserInfoModel();
            }
            return instance;
        }
        set
        {
            instance = value;
        }
    }
    public delegate void UserInfoUpdateListener(UserInfoModel userInfo);
    /// <summary>
    /// Invoked only from LoadHeadIconToUserInfo, after headImg is set, either right away or once
    /// the download completes.
    /// </summary>
    public UserInfoUpdateListener userInfoChange;

    public delegate void UserCurrencyUpdateListener(ulong num);
    public delegate void UserCustmUpdateListener(int level, int levelNum);
    public UserCurrencyUpdateListener goldChange;
    public UserCurrencyUpdateListener diamondChange;
    public UserCurrencyUpdateListener badgeChange;
    public UserCustmUpdateListener battleLevelChange;
    public UserCustmUpdateListener userPowerChange;

    public string currentToken;
    /// <summary>
    /// 今日首次启动
    /// </summary>
    public bool isTodayFirstStart;
    public string userId;
    public string nick;
    public string headImgUrl;
    public Sprite headImg;
    public string phone;
    public int sex;
    public int vipLevel;
    //个性签名
    public string personalitySignature;
    public string currentName;
    public int currentNameLevel;
    public string age;
    public string city = "未知";
    public PrivacyType PrivacyType;
    public bool isFriends;
    public float nameProgress;

    public ulong goldNum;
    public ulong diamondNum;
    public ulong badgeNum;
    public int currentPower;
    public int upLimitPower;
    public bool isReceived;
    public int battleLevel;
    public int battleLevelNum;
    public bool isSignSuccess;
    public bool isSevenDaySign;
    public int signDays;
    public bool isReminder;
    public List<int> trainingReminder;
    public string trainingReminderTime;
    public List<int> trainingProgram;
    public BrainValue brainValue = new BrainValue();
    //刷新用户数据
    public void RefreshUserData(UserInfo user)
    {
        this.userId = user.userId;
        this.nick = user.nick;
        this.sex = user.sex;
        this.vipLevel = user.vipLevel;
        this.personalitySignature = user.sign;
        this.headImgUrl = user.headImgUrl;
        this.phone = user.phone;

        this.goldNum = user.gold;
        this.diamondNum = user.diamond;
        this.badgeNum = user.badge;
        this.battleLevel = user.battleLevel;
        this.battleLevelNum = user.battleLevelNum;
        // The numeric appellation id is turned into a string key for the lookup of the displayed
        // title.
        currentName = RoleNameManager.Instance.GetLevelName(user.appellationId.ToString());
        currentNameLevel = user.appellationLevel;
        this.age = user.age;
        this.PrivacyType = user.lifeRecordPrivacyType;
        this.nameProgress = user.appellationProgress;
        this.isFriends = user.isFriends;
        // An empty or null city is replaced with localized text, so city always holds something to
        // display.
        if (string.IsNullOrEmpty(user.city))
        {
            this.city = MultilingualManager.Instance.GetTextDescribeFromId("350100023");
        }
        else
        {
            this.city = user.city;
        }
        // Last, as userInfoChange fires here when the head sprite is already at hand.
        LoadHeadIconToUserInfo(headImgUrl, user);
    }

    /// <summary>
    /// Both localized messages are fetched first. The signature changes only on success, and no
    /// delegate is invoked in either case.
    /// </summary>
    public void RefreshSign(UpdateSign_S2C ussc)
    {
        string successMessage = MultilingualManager.Instance.GetTextDescribeFromId("350100025");
        string failureMessage = MultilingualManager.Instance.GetTextDescribeFromId("350100026");

        if (ussc.isSuccess)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, successMessage);
            personalitySignature = ussc.sign;
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, failureMessage);
        }
    }

    //刷新金币
    public void RefreshGoldNum(ulong goldNum)
    {
        this.goldNum = goldNum;
        // Each currency and level refresh stores the value and invokes its delegate only when it
        // has subscribers, so it works with no listeners attached.
        if (goldChange != null)
        {
            goldChange(goldNum);
        }
    }

    //刷新钻石
    public void RefreshDiamondNum(ulong diamondNum, int payValue = 0)
    {
        this.diamondNum = diamondNum;

        if (diamondChange != null)
        {
            diamondChange(diamondNum);
        }

    }

    //刷新徽章
    public void RefreshBadgeNum(ulong num)
    {
        this.badgeNum = num;

        if (badgeChange != null)
        {
            badgeChange(badgeNum);
        }
    }

    //注意力等级
    public void RefreshBattleLevel(int Level, int Num)
    {
        this.battleLevel = Level;
        this.battleLevelNum = Num;

        // Receives the same two values that were just stored.
        if (battleLevelChange != null)
            battleLevelChange(Level, Num);
    }

    //刷新体力
    public void RefreshUserPower(int current, int upLimit)
    {
        this.currentPower = current;
        this.upLimitPower = upLimit;

        if (userPowerChange != null)
        {
            userPowerChange(current, upLimit);
        }
    }

    /// <summary>
    /// 刷新脑力值
    /// </summary>
    public void RefreshBrainValue(GetBrainValue_S2C gbvs)
    {
        // brainValue is stored only when the reply's user id, as text, equals userId. The open
        // UserInfoNode is passed the reply's value in either case.
        if (gbvs.userId.ToString() == userId)
        {
            brainValue = gbvs.brainValue;
        }

        //刷新用户界面脑力值
        UserInfoNode node = NodeManager.GetNode<UserInfoNode>();
        if (node)
        {
            node.GetBrainValue(gbvs.brainValue);
        }
    }

    public void RefreshTrainingReminder(GetTrainingReminder_S2C _getTrainingReminder_S2C)
    {
        // Replaces the days, the time and the on/off flag together from one reply.
        trainingReminder = _getTrainingReminder_S2C.days;
        trainingReminderTime = _getTrainingReminder_S2C.time;
        isReminder = _getTrainingReminder_S2C.isReminder;
    }

    public void RefreshTrainingProgram(GetTrainingProgram_S2C _trainingProgram)
    {
        trainingProgram = _trainingProgram.trainingItemIds;
    }

    #region 加载UserInfo的头像
    public void LoadHeadIconToUserInfo(string headUrl, UserInfo user)
    {
        // When a sprite for the URL is already available, it is used at once and the listener
        // fires synchronously.
        Sprite headSprite = RuntimeTool.GetHeadSprite(headUrl);

        if (headSprite)
        {
            headImg = headSprite;
            if (userInfoChange != null)
            {
                this.userInfoChange(this);
            }
        }
        else
        {
            // Otherwise the download runs as a coroutine on PageManager's instance, so
            // userInfoChange fires later. A null result falls back to the default_head sprite from
            // the Common bundle.
            PageManager.Instance.StartCoroutine(MiscUtils.DownloadImage(headUrl, (s) =>
            {
                headImg = s ? s : BundleManager.Instance.GetSprite("default_head", "Common");
                if (userInfoChange != null)
                {
                    this.userInfoChange(this);
                }
            }));
        }
    }
    #endregion

    /// <summary>
    /// 清除登录状态
    /// </summary>
    public void ClearLoginState()
    {
        // Subscribers attached to the old instance are not carried over to the one created on the
        // next read.
        UserInfoModel.Instance = null;
        PlayerPrefs.DeleteKey("tk");
        PlayerPrefs.DeleteKey("tkt");
    }

}
