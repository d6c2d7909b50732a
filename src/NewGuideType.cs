/// <summary>
/// The GuideType codes of the guide config. GuideInfo keeps GuideType as an int, so these are int
/// constants, not an enum.
/// </summary>
public static class NewGuideType
{
    /// <summary>
    /// A dialogue step, shown by TalkGuide.
    /// </summary>
    public const int NGT_TALK = 1;
    /// <summary>
    /// An operation step, shown by OpeartionGuide with the finger and the tap area.
    /// </summary>
    public const int NGT_OPERATION = 2;
}
