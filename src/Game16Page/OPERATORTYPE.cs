namespace Game16Page
{
    /// <summary>
    /// Operator codes of the level's Operator list (comma-separated ints cast to this type):
    /// 0 marks an invalid entry, 1..4 are + - × ÷.
    /// </summary>
    public enum OPERATORTYPE
    {
        标记无效 = 0,
        ADD = 1,
        SUBTRACT = 2,
        MULTIPLY = 3,
        DIVIDE = 4
    }
}
