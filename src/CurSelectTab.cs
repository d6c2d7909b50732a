/// <summary>
/// The tab selected in the user info node.
/// </summary>
public enum CurSelectTab
{
    VIPPAGE,
    BRAINPAGE,
    INFOPAGE
}
