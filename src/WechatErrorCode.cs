/// <summary>
/// 微信分享结果
/// </summary>
public enum WechatErrorCode
{
    Success,
    Fail,
    Cancel
}
