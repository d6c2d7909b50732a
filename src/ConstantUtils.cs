/*
 * Holds the game's shared names, keys, file paths, message codes and angle vectors in one static
 * class, with no logic of its own. Most entries are const, so their text is copied into every
 * caller at compile time, and changing one needs those callers rebuilt. The static fields further
 * down are computed once, when the class is first used, from Unity's persistent data path,
 * GlobalVariableUtils.ConfigFolderPath and the integer constants.
 */
using UnityEngine;
using System;
using XLua;

/// <summary>
/// Marks the class for XLua's hotfix injection in its stateless mode, so Lua patches can stand in
/// for its code.
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class ConstantUtils
{
    /// <summary>
    /// 游戏名字
    /// </summary>
    public const string appName = "lighten";
    /// <summary>
    /// 截图地址
    /// </summary>
    public const string SharePrintScreenUrl = "http://share.example/?id=";
    /// <summary>
    /// 多语言标记
    /// </summary>
    public const string MultilingualTagStart = "<L>";
    public const string MultilingualTagEnd = "</L>";
    /// <summary>
    /// 请求头加密参数
    /// </summary>
    public const string tokenKey = "tk";
    /// <summary>
    /// 请求头加密参数
    /// </summary>
    public const string tokenTimeKey = "tkt";
    /// <summary>
    /// 请求头加密参数
    /// </summary>
    public const string versionKey = "versionNo";

    /// <summary>
    /// Json 文件名称
    /// </summary>
    public const string ErrorCodeConfigName = "ErrorCodeConfig";
    /// <summary>
    /// These names are used exactly as written and mix cases, for example ShopConfig next to
    /// vipconfig. A lookup that is case-sensitive only finds the exact spelling of the string
    /// value, not of the field name.
    /// </summary>
    public const string LanguageConfig = "LanguageConfig";
    public const string GameAudioConfig = "AudioConfig";
    public const string ShopConfig = "ShopConfig";
    public const string RankConfig = "RankConfig";
    public const string IllicitTxtConfig = "IllicitTxtConfig";
    public const string SetBrainScienceConfig = "SetBrainScienceConfig";
    public const string VIPConfig = "vipconfig";
    public const string StoreConfig = "StoreConfig";
    public const string StoreGemConfig = "StoreGemConfig";
    public const string SystemErrorConfig = "SystemErrorConfig";
    public const string GameConfig = "GameConfig";
    public const string GamePassConfig = "GamePassConfig";
    public const string GameComboConfig = "ComboConfig";
    public const string GameMapConfig = "MapConfig";
    public const string GameMapDataConfig = "MapDataConfig";
    public const string GameAbilityConfig = "GameAbilityConfig";
    public const string SharePlatformConfig = "shareplatformconfig";
    public const string GameIconConfig = "gameiconconfig";
    public const string GameGuideConfig = "gameguideconfig";
    public const string NickNameConfig = "nicknameconfig";
    public const string RoleNameConfig = "rolenameconfig";
    public const string RoleAttributeConfig = "roleattributeconfig";
    public const string GamelevelConfig = "gamelevelconfig";
    public const string SignUpBattleConfig = "signupbattleconfig";
    public const string CollegeTaskDiscribeConfig = "collegetaskdiscribeconfig";
    public const string PowerConfig = "powerconfig"; //体力
    public const string GameBattleLevelConfig = "gamebattlelevelconfig"; //段位
    /// <summary>
    /// 聊天表情包(AB 包名)
    /// </summary>
    public const string ExpressionBundleName = "chatexpression";
    public const string DefaultHeadIconName = "default_head";
    public const string DefultIconBundleName = "GameIcon"; //默认图片
    public const string GameDisPlayBundleName = "GameDisPlay"; //默认图片
    public const string SignUpDisPlayBundleName = "SignUpDisPlay"; //报名界面げ赛事显示图片
    public const string BattleLevelBundleName = "DanGrading"; //段位图片

    #region Audio File 
    /// <summary>
    /// 游戏比赛音效
    /// </summary>
    public const string AudioGameSports = "GameSports";
    /// <summary>
    /// 按钮点击切换转场
    /// </summary>
    public const string AudioBtnPageChange = "BtnPageChange";
    /// <summary>
    /// 邮件发送
    /// </summary>
    public const string AudioSendMail = "SendMail";
    /// <summary>
    /// 游戏进入
    /// </summary>
    public const string AudioGameEnter = "GameEnter";
    /// <summary>
    /// 游戏回合开始
    /// </summary>
    public const string AudioGameRoundStart = "GameRoundStart";
    /// <summary>
    /// 游戏倒计时
    /// </summary>
    public const string AudioGameCountDown = "GameCountDown";
    /// <summary>
    /// 游戏正确
    /// </summary>
    public const string AudioGameRight = "GameRight";
    /// <summary>
    /// 游戏错误
    /// </summary>
    public const string AudioGameWrong = "GameWrong";
    #endregion




    /// <summary>
    /// 常量值
    /// </summary>
    public const int Const0 = 0;
    /// <summary>
    /// These integers feed the Vector3 fields below, so editing Const90 also changes VecForward90
    /// and VecUp90.
    /// </summary>
    public const int Const1 = 1;
    public const int Const90 = 90;
    public const int Const180 = 180;
    public const int Const360 = 360;





    /// <summary>
    /// Built once, at class initialization. With a persistent data path of P the result is
    /// P/PrintScreen/shareImg.jpg.
    /// </summary>
    public static string PrintScreenPath = Application.persistentDataPath + "/PrintScreen/shareImg.jpg";


    /// <summary>
    /// 配置文件地址
    /// </summary>
    public static string VersionConfigPath = GlobalVariableUtils.ConfigFolderPath + "Version.json";
    public static string SetConfigPath = GlobalVariableUtils.ConfigFolderPath + "Set.json";
    public static string LoginConfigPath = GlobalVariableUtils.ConfigFolderPath + "Login.json";
    public static string TonkenConfigPath = GlobalVariableUtils.ConfigFolderPath + "Token.json";


    /// <summary>
    /// Vector3常量值
    /// </summary>
    public static Vector3 VecForward90 = Vector3.forward * Const90;
    public static Vector3 VecForward180 = Vector3.forward * Const180;
    public static Vector3 VecForward360 = Vector3.forward * Const360;

    public static Vector3 VecUp90 = Vector3.up * Const90;
    public static Vector3 VecUp180 = Vector3.up * Const180;
    public static Vector3 VecUp360 = Vector3.up * Const360;


    /// <summary>
    /// 支付结果状态码
    /// </summary>
    public const string I18N_CURRENT_SCORE_FORMAT = "1016";
    public const string I18N_RATIO_FORMAT = "1017";
    public const string PAY_RESULT_CANCEL = "150300035";  //取消
    public const string PAY_RESULT_FAILE = "150300015"; //失败
    public const string PAY_RESULT_SUCCESS = "150300013"; //成功
    public const string FUNCTIONCLOSED = "150100001"; //}（微信，复制路径失败信息）

    /// <summary>
    /// 更新包体验使用帮助
    /// </summary>
    public const string UPDATE_FAILURE = "100100024";
    public const string PACKAGE_DONELOAD_FAILURE = "100100032";
    public const string DETECTION_PACKAGE = "100100041"; //正在检测是否可以更新文件请等待...
    public const string DETECTION_PACKAGE2 = "100100042"; //联网检查配置文件及文件更新,请保持网络连接畅止和相关权限不要受限(提示3秒后关闭)
    public const string CANNOTUSEHELP = "450100055"; //该技能暂时无法使用详情见"头像"-"规则帮助"-"游戏技能"选择

    public const string REQUESTFALIURE = "100100023";
    public const string TRYAUTOLOGIN = "100100025";
    public const string LOGIN_FAILURE = "100100043"; //登录失败 请重试
    public const string GET_FAILURE = "100100044"; //获取失败 请重试

    /// <summary>
    /// 输入正确手机号码
    /// </summary>
    public const string INPUT_RIGHT_PHONE = "100200017";

    //4.分享成功(Congratulations, share successfully)
    public const string SHARE_SUCCESS = "450200001";
    //分享失败(Sorry, failed to share)
    public const string SHARE_FAILURE = "350200010";
    //分享取消(Share cancel)
    public const string SHARE_CANCEL = "350200011";



    public const string TITLE_HELP = "450500003";
    public const string TITLE_DETIAL = "450500005";

    public const string APPELLATION_LEVEL = "250200001";
}
