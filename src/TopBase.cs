/*
 * Base for the top bars. Show and Hide toggle the object, and SetProperty records the layout and
 * scoring modes. The remaining virtual hooks do nothing until a subclass overrides them, so
 * GameTop can call any of them on either bar.
 */
using UnityEngine;
using protocol;
using XLua;
[Hotfix]
public class TopBase : MonoBehaviour
{
    public GameTop Top;
    protected TOPMODELTYPE topModelType;
    protected SCORINGMODEL scoringModel;
    public virtual void Show()
    {
        gameObject.SetActive(true);
    }
    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }
    public virtual void Reset()
    {

    }
    /// <summary>
    /// Subclasses call this before switching on topModelType or scoringModel, because those fields
    /// are set only here.
    /// </summary>
    public virtual void SetProperty(GameTopSetting topSetting)
    {
        topModelType = topSetting.E_TOPMODELTYPE;
        scoringModel = topSetting.E_SCORINGMODEL;
    }
    public virtual void SetScore(int _value)
    {

    }
    public virtual void SetPlusScore(int currentScore, int targetScore)
    {

    }
    public virtual void SetTimeSlider(float _value)
    {

    }
    public virtual void SetTimeSlider(float _value1, int _value2)
    {

    }
    public virtual void SetTargetScore(int _value)
    {

    }
    public virtual void SetScoring(int _value1, int _value2)
    {

    }
    public virtual void Refresh()
    { }
    public virtual void RefreshBattleInfo(string userId)
    {
    }
    public virtual void SetHelpPos(Vector3 pos)
    {
    }
}
