/// <summary>
/// How the Game 10 board turns between showing and playing. The values are the flipMode codes of
/// Game10RoundConfig, which are cast straight to this type.
/// </summary>
public enum Game10MapFlipType
{
    HorizontalFlip,
    VerticalFlip,
    ClockwiseRotate,
    AnticlockwiseRotate
}
