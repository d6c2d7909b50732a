/// <summary>
/// 提示框类型
/// </summary>
public enum TipType
{
    /// <summary>
    /// 文字提示，过一会儿自动消失
    /// </summary>
    SimpleTip,
    /// <summary>
    /// 提示加确定按钮
    /// </summary>
    AlertTip,
    /// <summary>
    /// 提示加确定、取消按钮
    /// </summary>
    ChooseTip
}
