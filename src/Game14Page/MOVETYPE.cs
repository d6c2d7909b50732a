namespace Game14Page {
    /// <summary>
    /// A direction of the board or the actor. Game14Pass casts 0..3 straight to it.
    /// </summary>
    public enum MOVETYPE {
        UP,
        DOWN,
        LEFT,
        RIGHT
    }
}
