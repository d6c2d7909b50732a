/// <summary>
/// The scoring model of the battle top bar: the shared score slider, or a countdown for each
/// player.
/// </summary>
public enum SCORINGMODEL
{
    ScoreCombine,
    Countdown
}
