/// <summary>
/// Holds the string audio id that the Game10 pages pass to their sound player.
/// </summary>
public class Game10AudioIds
{
    public const string Game10Element = "100001";
}
