namespace Game4Page
{
    /// <summary>
    /// Layout of a clue group. The row clues are laid out horizontally, so ROW is HORIZONTAL.
    /// </summary>
    public enum ANSWERGROUPTYPE
    {
        HORIZONTAL,
        VERTICAL,
        ROW = HORIZONTAL
    }
}
