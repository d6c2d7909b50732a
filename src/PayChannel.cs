/// <summary>
/// The payment channels. The names are the pay buttons' object names, and the values are the
/// payChannel ids sent to the server and compared with its replies.
/// </summary>
public enum PayChannel
{
    ALIPAY = 1,
    WECHAT = 2,
    IOS = 3
}
