/// <summary>
/// How the Game 5 board turns between showing and playing. The values are the flipMode codes of
/// Game5RoundConfig, which are cast straight to this type.
/// </summary>
public enum Game5MapFlipType
{
    HorizontalFlip,
    VerticalFlip,
    ClockwiseRotate,
    AnticlockwiseRotate
}
