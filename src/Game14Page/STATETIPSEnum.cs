namespace Game14Page {
    /// <summary>
    /// Which direction the player is asked for. The value is the index of its label in
    /// Game14Pass.StateTipsArray.
    /// </summary>
    public enum STATETIPS {
        MOVINGDIR = 0,
        FORWARDDIR = 1,
        REVERSEMOVINGDIR = 2,
        REVERSEFORWARDDIR = 3
    }
}
