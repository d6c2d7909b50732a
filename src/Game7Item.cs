/*
 * Drives one cell of a grid puzzle: it shows one of several exclusive faces (normal, select,
 * target, bomb, result, wrong) and lets the player drag a path of line segments from cell to cell.
 * The pointer handlers Down, Enter and Up share state with the owning page, namely lastSelectItem
 * (the current end of the path), the selectItems list and the isPlaying gate. Init must run before
 * each round, and it measures against page.map's grid layout. Flip plays a two-stage animation
 * that swaps the visible face between its stages.
 */
using protocol;
using UnityEngine;
using DG.Tweening;
using XLua;

[Hotfix]
public class Game7Item : MonoBehaviour {
    public Game7Page page;

    public GameObject main;
    public GameObject normal, select, target, result, bomb, wrong;
    public GameObject line0, line1, line2, line3;
    [HideInInspector]
    public GameObject enterLine, exitLine;

    /// <summary>
    /// Set by Init as (row, column): x is the row index and y the column index.
    /// </summary>
    public Vector2 index;

    public bool isBomb, isTarget;

    /// <summary>
    /// Only assigned in Start, so Flip cannot be called before Start has run.
    /// </summary>
    private CommonAnimation flipCA;

    void Start() {
        flipCA = GetComponent<CommonAnimation>();
        UGUIEventListener.Get(gameObject, "BtnClick").onDown = Down;
        UGUIEventListener.Get(gameObject, "BtnClick").onEnter = Enter;
        UGUIEventListener.Get(gameObject, "BtnClick").onUp = Up;
    }

    void Down(GameObject go) {
        // A drag can only start on a target cell, and only while no path is in progress.
        if (InputUtils.GetTouchCount() == 1 && page.isPlaying && isTarget && !page.lastSelectItem) {
            SetSelectStatu();
        }
    }
    void Enter(GameObject go) {
        if (InputUtils.GetTouchCount() == 1 && page.isPlaying && page.lastSelectItem && page.lastSelectItem != this) {
            if (isTarget) {
                // Entering a target cell that is already selected runs Up and then Down, which
                // clears the path and restarts it from this cell.
                if (select.activeSelf) {
                    Up(gameObject);
                    Down(gameObject);
                } else {
                    // The cells count as adjacent when they are one step apart in the row index or
                    // in the column index, never diagonally; for example (2,3) to (2,4) passes and
                    // (2,3) to (3,4) does not.
                    if ((Mathf.Abs(page.lastSelectItem.index.x - index.x) == 1 && page.lastSelectItem.index.y == index.y)
                       || (Mathf.Abs(page.lastSelectItem.index.y - index.y) == 1 && page.lastSelectItem.index.x == index.x)) {
                        SetLine();
                        page.CheckGameResult();
                    } else {
                        page.lastSelectItem = null;
                        page.RemoveAfterTarget(null);
                    }
                }
            } else {

                // A cell with both lines is already inside the path, so re-entering it backtracks:
                // it becomes the path end again, loses its outgoing segment, and the page removes
                // the cells after it. A cell with only one line does nothing.
                if (enterLine && exitLine) {
                    SetSelectStatu();
                    SetExitStatu(exitLine, false);
                    page.RemoveAfterTarget(this);
                } else if (!enterLine && !exitLine) {
                    // SetLine does nothing when the cells are not adjacent, so a non-neighbour
                    // cell is not selected.
                    SetLine();
                }
            }
        }
    }
    void Up(GameObject go) {
        if (InputUtils.GetTouchCount() == 1 && page.isPlaying) {
            page.lastSelectItem = null;
            page.RemoveAfterTarget(null);
        }
    }

    void SetLine() {
        // With the same row, a column step of +1 turns on the previous cell's line1 and this
        // cell's line3, and a step of -1 turns on line3 and line1. With the same column, rows use
        // line2/line0 and line0/line2.
        if ((page.lastSelectItem.index.x == index.x)) {
            if (index.y - page.lastSelectItem.index.y == 1) {
                SetEnterAndExit(page.lastSelectItem.line1, line3);
            } else if (index.y - page.lastSelectItem.index.y == -1) {
                SetEnterAndExit(page.lastSelectItem.line3, line1);
            }
        }
        if (page.lastSelectItem.index.y == index.y) {
            if (index.x - page.lastSelectItem.index.x == 1) {
                SetEnterAndExit(page.lastSelectItem.line2, line0);
            } else if (index.x - page.lastSelectItem.index.x == -1) {
                SetEnterAndExit(page.lastSelectItem.line0, line2);
            }
        }
    }
    void SetEnterAndExit(GameObject lastExit, GameObject currentEnter) {
        page.lastSelectItem.SetExitStatu(lastExit, true);
        SetEnterStatu(currentEnter, true);
        SetSelectStatu();
    }

    /// <summary>
    /// SetNormalStatu only hides the old path lines, and ClearSelectStatu then drops the references
    /// to them, so both calls are needed.
    /// </summary>
    public void Init(int indexX, int IndexY) {
        SetNormalStatu();
        ClearSelectStatu();

        gameObject.SetActive(true);

        isBomb = false;
        isTarget = false;

        index = new Vector2(indexX, IndexY);

        RefreshLinePointSpace(line0);
        RefreshLinePointSpace(line1);
        RefreshLinePointSpace(line2);
        RefreshLinePointSpace(line3);
    }
    void RefreshLinePointSpace(GameObject line) {
        // Places the line's child points a quarter of the cell pitch apart along local up; for
        // example, cell width 100 and spacing 20 give 30, so child i sits at 30·i.
        float spacePointX = (page.map.gridGroup.cellSize.x + page.map.gridGroup.spacing.x) * 0.25f;
        for (int i = 0; i < line.transform.childCount; i++) {
            line.transform.GetChild(i).localPosition = Vector2.up * i * spacePointX;
        }
    }
    public void SetEnterStatu(GameObject lineOb, bool isEnter) {
        // A null line is ignored. A false flag hides the line and forgets it, which is how
        // ClearSelectStatu passes the stored line itself.
        if (lineOb) {
            lineOb.SetActive(isEnter);
            enterLine = isEnter ? lineOb : null;
        }
    }
    public void SetExitStatu(GameObject lineOb, bool isExit) {
        if (lineOb) {
            lineOb.SetActive(isExit);
            exitLine = isExit ? lineOb : null;
        }
    }
    public void ClearSelectStatu() {
        normal.SetActive(true);
        select.SetActive(false);

        SetEnterStatu(enterLine, false);
        SetExitStatu(exitLine, false);
    }

    public void SetBomb() {
        isBomb = true;
    }
    public void SetTarget() {
        isTarget = true;
    }

    public void Flip(bool isFront) {
        // isFoward marks the first stage. Each callback acts only while it is true and then clears
        // it before replaying, so the second stage's end does not swap faces again.
        flipCA.isFoward = true;
        if (isFront) {
            flipCA.scaleEndAction = () => {
                if (flipCA.isFoward) {
                    bomb.SetActive(isBomb);
                    flipCA.isFoward = false;
                    flipCA.Play();
                }
            };
        } else {
            flipCA.scaleEndAction = () => {
                if (flipCA.isFoward) {
                    SetNormalStatu();
                    target.SetActive(isTarget);
                    flipCA.isFoward = false;
                    flipCA.Play();
                    // When the round has no map flips, play is enabled here; otherwise the map
                    // manager's flip sequence enables it.
                    if (page.game7DataModel.currentConfig.flipCount <= 0) {
                        page.isPlaying = true;
                    }
                }
            };
        }
        flipCA.Play();
    }

    void SetNormalStatu() {
        normal.SetActive(true);
        select.SetActive(false);
        target.SetActive(false);
        bomb.SetActive(false);
        result.SetActive(false);
        wrong.SetActive(false);
        if (enterLine) {
            enterLine.SetActive(false);
        }
        if (exitLine) {
            exitLine.SetActive(false);
        }
    }
    void SetSelectStatu() {
        normal.SetActive(false);
        select.SetActive(true);
        page.lastSelectItem = this;
        // The check keeps a cell from appearing twice in selectItems when it is reselected during
        // backtracking.
        if (!page.selectItems.Contains(this)) {
            page.selectItems.Add(this);
        }
    }
    public void SetWrongStatu() {
        normal.SetActive(false);
        select.SetActive(false);
        target.SetActive(false);
        bomb.SetActive(false);
        result.SetActive(false);
        wrong.SetActive(true);
    }
    public void SetResultStatu() {
        normal.SetActive(false);
        select.SetActive(false);
        target.SetActive(false);
        bomb.SetActive(false);
        wrong.SetActive(false);
        result.SetActive(true);
    }
}
