namespace Game18Page
{
    /// <summary>
    /// State of the run: INIT before the round starts, NORMAL, or INVINCIBLE after a help.
    /// </summary>
    public enum GAMESTATE
    {
        INIT,
        NORMAL,
        INVINCIBLE
    }
}
