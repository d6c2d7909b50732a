namespace Game6Page
{
    /// <summary>
    /// The two diagonal orientations of a mirror cell.
    /// </summary>
    public enum EJECTIONTYPE
    {
        LEFTUP,
        RIGHTUP
    }
}
