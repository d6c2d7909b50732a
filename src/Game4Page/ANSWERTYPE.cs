namespace Game4Page
{
    /// <summary>
    /// State of one clue line: NORMAL until it is first checked, then CORRECT or ERROR.
    /// </summary>
    public enum ANSWERTYPE
    {
        NORMAL,
        CORRECT,
        ERROR
    }
}
