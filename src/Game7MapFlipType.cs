/// <summary>
/// How the Game 7 board turns between showing and playing. The values are the flipMode codes of
/// Game7RoundConfig, which are cast straight to this type.
/// </summary>
public enum Game7MapFlipType
{
    HorizontalFlip,
    VerticalFlip,
    ClockwiseRotate,
    AnticlockwiseRotate
}
