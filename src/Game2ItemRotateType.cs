/// <summary>
/// How a Game 2 item turns: not at all, clockwise or anticlockwise.
/// </summary>
public enum Game2ItemRotateType
{
    None,
    Clockwise,
    Anticlockwise
}
