using System;

/// <summary>
/// The top bar settings of a game page, set in the Inspector and passed to TopBase.SetProperty.
/// </summary>
[Serializable]
public class GameTopSetting
{
    /// <summary>
    /// The single-player top bar layout.
    /// </summary>
    public TOPMODELTYPE E_TOPMODELTYPE;
    /// <summary>
    /// The battle top bar scoring model.
    /// </summary>
    public SCORINGMODEL E_SCORINGMODEL;
    /// <summary>
    /// Shows the combo display.
    /// </summary>
    public bool IsCombo;
}
