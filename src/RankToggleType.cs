/// <summary>
/// The tabs of the rank node, one for each of its toggles.
/// </summary>
public enum RankToggleType
{
    ToggleBrain,
    ToggleAppelation,
    ToggleQualifying,
    ToggleCollegeTask,
    ToggleSignUp,
    ToggleTraining
}
