namespace Game6Page
{
    /// <summary>
    /// Direction an edge cell shoots in.
    /// </summary>
    public enum DIR
    {
        UP,
        DOWN,
        LEFT,
        RIGHT
    }
}
