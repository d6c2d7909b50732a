/// <summary>
/// QQ 分享结果
/// </summary>
public enum QQErrorCode
{
    Success,
    Fail,
    Cancel
}
