/*
 * Holds the bottom bar's switch between selecting and disabling cells; Game4Checker reads
 * CurOptionState whenever a cell is touched to decide what that touch does. Awake hooks both
 * toggles, and each handler acts only when its toggle turns on and the mode really changes,
 * setting the animation's direction before playing it.
 */
using DG.Tweening;
using DG.Tweening.Core.Easing;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Game4Page;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class Game4Bottom : MonoBehaviour
{
    public enum OPTIONSTATE
    {
        SELECT,
        DISABLE,
        COUNT,
    }


    public Game4Page.Game4Pass GamePass;
    public Toggle Select;
    public Toggle Disabled;
    public CommonAnimation OptionAnim;
    public OPTIONSTATE CurOptionState;

    // Use this for initialization
    void Awake()
    {
        Select.onValueChanged.AddListener(OnSelect);
        Disabled.onValueChanged.AddListener(OnDisabled);
    }

    /// <summary>
    /// 加载关卡
    /// </summary>
    public void LoadRound(Game4Page.Game4Pass gamePass)
    {
        GamePass = gamePass;
        // The mode is forced back to SELECT on every round load. Setting Select.isOn raises
        // OnSelect, but the state already equals SELECT, so that handler does nothing. The
        // animation therefore plays at most once, and only if it was not already facing forward.
        CurOptionState = OPTIONSTATE.SELECT;
        if (CurOptionState == OPTIONSTATE.SELECT)
        {
            if (!OptionAnim.isFoward)
            {
                Select.isOn = true;
                OptionAnim.isFoward = true;
                OptionAnim.Play();
            }
        }
        else if (OptionAnim.isFoward)
        {
            Disabled.isOn = true;
            OptionAnim.isFoward = false;
            OptionAnim.Play();
        }
    }

    /// <summary>
    /// 禁用格子
    /// </summary>
    /// <param name="_res"></param>
    private void OnDisabled(bool _res)
    {
        if (_res == true && CurOptionState != OPTIONSTATE.DISABLE)
        {
            CurOptionState = OPTIONSTATE.DISABLE;
            OptionAnim.isFoward = false;
            OptionAnim.Play();
        }
    }

    /// <summary>
    /// 选择
    /// </summary>
    /// <param name="_res"></param>
    private void OnSelect(bool _res)
    {
        if (_res == true && CurOptionState != OPTIONSTATE.SELECT)
        {
            CurOptionState = OPTIONSTATE.SELECT;
            OptionAnim.isFoward = true;
            OptionAnim.Play();
        }
    }
}
