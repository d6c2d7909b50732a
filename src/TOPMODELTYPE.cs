/// <summary>
/// The layout of the single-player top bar: score and fails, or the time slider.
/// </summary>
public enum TOPMODELTYPE
{
    NOCOUNTDOWN,
    NOWRONGCOUNT
}
