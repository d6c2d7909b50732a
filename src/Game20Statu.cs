/// <summary>
/// What a tap on a Game 20 cell does: enter a number, delete one, or (while a help is chosen)
/// pick the cell to reveal.
/// </summary>
public enum Game20Statu
{
    Input,
    Delete,
    Tip
}
