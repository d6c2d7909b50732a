/// <summary>
/// The languages of the text tables. Each name is a column name of LanguageConfig (the columns
/// other than Index), and the default, ChineseSimplified, is the language shown.
/// </summary>
public enum LanguageType
{
    ChineseSimplified = 0,
    English = 1
}
