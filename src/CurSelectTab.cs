/// <summary>
/// The tab selected in the user info node; the node opens on the info tab, so it is the default.
/// </summary>
public enum CurSelectTab
{
    INFOPAGE,
    VIPPAGE,
    BRAINPAGE
}
