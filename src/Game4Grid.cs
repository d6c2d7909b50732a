/*
 * Represents one cell of the Game4 puzzle board. SetProperty reads the cell's target state from
 * JSON, shows the cell as unselected and hooks pointer-down and pointer-enter events. A press
 * starts a drag through the shared Game4Pass flag, and entering a cell during that drag asks
 * Checker.RepGridState to update the cell. SetState shows exactly one of three child visuals, Help
 * jumps straight to the target state, and Change reports whether the current state matches that
 * target.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace Game4Page;

/// <summary>
/// 每个格子的信息
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
public class Game4Grid : MonoBehaviour
{
    /// <summary>
    /// SetState handles only the first three values; passing COUNT stores it in CurState but leaves
    /// the visuals as they were.
    /// </summary>
    public enum GRIDSTATE // 格子状态 未选中 选中 锁定(不能选择 不能改变状态)
    {
        UNSELECT,
        SELECT,
        DISBALE,
        COUNT
    }

    public Game4Checker Checker;
    public Image Icon;
    public GameObject normal;
    public GameObject select;
    public GameObject locks;
    public GRIDSTATE CurState;
    /// <summary>
    /// Filled from JSON in SetProperty; Help copies it into CurState to reveal the solution.
    /// </summary>
    public GRIDSTATE AnswerState;     // 格子初始答案状态
    public Vector2Int Dim; // 格子的维度
    /// <summary>
    /// Assigned by Gamer4AnswerGroup.SetAnswerGroup: HAnswer for the row answer that contains this
    /// cell, VAnswer for the column answer.
    /// </summary>
    public Game4Answer HAnswer = null; // 所带的横向答案
    public Game4Answer VAnswer = null; // 所带的纵向答案

    public void SetProperty(JsonData jsonData)
    {
        // 通过按下和滑动
        UGUIEventListener.Get(this.gameObject, "BtnClick").onEnter = OnEnter;
        // Both handlers are registered on the same listener named "BtnClick": the press starts a
        // drag and entering a cell continues it.
        UGUIEventListener.Get(this.gameObject, "BtnClick").onDown = OnDown;

        // The JSON value is read as text and parsed as an integer cast to the enum, so 2 becomes
        // DISBALE; a non-numeric value makes int.Parse throw.
        int state = int.Parse(jsonData.ToString());
        AnswerState = (GRIDSTATE) state;
        // 游戏开始时全部是未选中状态
        SetState(GRIDSTATE.UNSELECT);
    }

    /// <summary>
    /// 鼠标按下
    /// </summary>
    /// <param name="go"></param>
    private void OnDown(GameObject go)
    {
        if (Checker.gamePass.IsGameEnd)
            return;
        // The flag lives on the shared Game4Pass, so later OnEnter calls on other cells act on it
        // until Game4Pass clears it on pointer release.
        Checker.gamePass.IsDarg = true;
        Checker.RepGridState(this);
    }

    /// <summary>
    /// 鼠标进入
    /// </summary>
    /// <param name="go"></param>
    private void OnEnter(GameObject go)
    {
        if (Checker.gamePass.IsGameEnd)
            return;
        // Entering a cell without an earlier press does nothing, so only a drag that began on a
        // cell changes other cells.
        if (Checker.gamePass.IsDarg)
        {
            Checker.RepGridState(this);
        }
    }

    // 检测是否发生改变
    public bool Change()
    {
        // True means the cell already shows its answer state.
        if (CurState == AnswerState)
            return true;
        return false;
    }

    /// <summary>
    /// 设置旋转
    /// </summary>
    /// <param name="_dir"></param>
    /// <param name="_angle"></param>
    private void SetRotate(Vector3 _dir, float _angle)
    {
        transform.Rotate(_dir, _angle);
    }

    /// <summary>
    /// 设置格子状态
    /// </summary>
    public void SetState(GRIDSTATE _state)
    {
        CurState = _state;

        // Each case shows exactly one of normal, select or locks, and the icon appears only in
        // DISBALE.
        switch (CurState)
        {
            case GRIDSTATE.UNSELECT:
                normal.SetActive(true);
                select.SetActive(false);
                locks.SetActive(false);
                Icon.gameObject.SetActive(false);
                break;
            case GRIDSTATE.SELECT:
                normal.SetActive(false);
                select.SetActive(true);
                locks.SetActive(false);
                Icon.gameObject.SetActive(false);
                break;
            case GRIDSTATE.DISBALE:
                normal.SetActive(false);
                select.SetActive(false);
                locks.SetActive(true);
                Icon.gameObject.SetActive(true);
                break;
        }
    }

    public void Help()
    {
        SetState(AnswerState);
    }

}
