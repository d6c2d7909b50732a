/// <summary>
/// How a game page's countdown runs: by time, by progress, or by elapsing time that shrinks the
/// score.
/// </summary>
public enum GameCountDownType
{
    Time,
    Progress,
    ELAPSING_COUNTDOWN
}
