namespace Game16Page
{
    /// <summary>
    /// Kind of a falling formula: a normal one, the special one that clears the screen, or an error one.
    /// </summary>
    public enum ENTITYTYPE
    {
        NORMAL,
        SPECIAL,
        ERROR
    }
}
