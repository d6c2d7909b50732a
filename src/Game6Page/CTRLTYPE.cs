namespace Game6Page
{
    /// <summary>
    /// What a board cell is: an unused corner (NONE), hidden (DISABLE), a cell on the bullet's
    /// route, a mirror (EJECTION), an edge target, the shoot point, or a plain inner cell (NAV).
    /// </summary>
    public enum CTRLTYPE
    {
        NONE,
        DISABLE,
        ROUTE,
        EJECTION,
        TARGET,
        SHOOTPOINT,
        NAV
    }
}
