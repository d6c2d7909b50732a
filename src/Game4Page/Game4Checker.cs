/*
 * Builds and runs one round's board. LoadRound reads the round's map config, derives the board
 * size, lays out the cell area and clue strips to the canvas width, then GenCheckerGrid creates a
 * Game4Grid per valid entry into CheckerGrid and hands the array to the row and column answer
 * groups. Touches arrive through RepGridState, which toggles or paints cells by the bottom bar's
 * mode and rechecks the affected lines. When all lines are done, ChangeGameDone freezes the round
 * and a tween chain reveals the answer picture before reporting to gamePass.Main.
 */
using DG.Tweening;
using LitJson;
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace Game4Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game4Checker : MonoBehaviour
    {
        public Color GridUnSelectColor;
        public Color GridSelectColor;
        public Color GridDisableColor;
        public Color AnswerRightColor;
        public Color AnswerErrorColor;

        public Game4Pass gamePass;
        public GameObject CheckerGridClone;
        public Transform Opretion;
        public GridLayoutGroup CheckerGridNode;
        public Gamer4AnswerGroup RowAnswerGroup;
        public Gamer4AnswerGroup ColAnswerGroup;
        public Image Shadow;
        public Image AnswerPic;
        /// <summary>
        /// x 横向个数   y 纵向
        /// </summary>
        public Vector2Int Dim;
        /// <summary>
        /// 初始点
        /// </summary>
        private Vector3 OrgOpretionPos;
        /// <summary>
        /// 检查数组
        /// </summary>
        private Game4Grid[,] CheckerGrid;
        /// <summary>
        /// 格子大小
        /// </summary>
        private Vector2 GridSize;
        /// <summary>
        /// 格子四个坐标
        /// 1               3
        /// o------     o---------------
        /// |     |     |             |
        /// o--------------------     o
        /// |             |     |
        /// ------o     ---------------o
        /// 2               4
        /// </summary>
        private Vector2 RectLeftUP;
        private Vector2 RectRightDown;
        private Vector2 GridLU;
        private Vector2 GridRD;
        /// <summary>
        /// These hold the last cell handled in the current drag and the state copied onto later
        /// cells of that drag. EndDrag resets both, so the next touch counts as a fresh tap.
        /// </summary>
        private Game4Grid CurDragGrid;
        private Game4Grid.GRIDSTATE CurDragState;

        /// <summary>
        /// 加载关卡
        /// </summary>
        public void LoadRound(Game4Pass _gamePass, Game4RoundConfig _roundConfig)
        {
            gamePass = _gamePass;
            OrgOpretionPos = Opretion.localPosition;
            AnswerPic.gameObject.SetActive(false);
            Shadow.gameObject.SetActive(false);
            // The checker starts at zero scale so ShowChecker can tween it up to full size.
            transform.localScale = Vector3.zero;
            JsonData _passConfig = MiscUtils.MathJsonByIndex(gamePass.Main.MapConfig, _roundConfig.RoundId.ToString(), 0, true);
            // Without a map config for the round, an alert is shown whose callback opens MainPage,
            // and nothing is built.
            if (_passConfig == null)
            {
                TipManager.Instance.OpenTip(TipType.AlertTip, "_passConfig == null", 0f, () =>
                {
                    PageManager.Instance.OpenPage<MainPage>(null);
                }, null);
                return;
            }
            Dim = SearcConfigDim(_passConfig);
            float canvasWidth = PageManager.canvasWidth;
            // Cells are square, and the canvas width holds Dim.y cells plus 1.5 cells for row
            // clues. With width 1080 and Dim.y 10, a cell is about 93.9 and answerWidth about
            // 140.9. So checkerSize.x equals the canvas width, and the height is Dim.x cells plus
            // an answerWidth strip.
            float gridWidth = canvasWidth / (Dim.y + 1.5f);
            GridSize = new Vector2(gridWidth, gridWidth);
            float answerWidth = canvasWidth - GridSize.x * Dim.y;
            Vector2 rowAnswerSize = new Vector2(answerWidth, GridSize.x);
            Vector2 colAnswerSize = new Vector2(GridSize.x, answerWidth);
            Vector2 checkerSize = new Vector2(GridSize.x * Dim.y + rowAnswerSize.x, GridSize.y * Dim.x + colAnswerSize.y);
            transform.GetComponent<RectTransform>().sizeDelta = checkerSize;
            // rightDown is (half width, minus half height), the bottom-right corner about the
            // checker's centre. Opretion's centre is placed half its own size in from that corner,
            // so both share that corner in local space.
            Vector2 rightDown = new Vector2(checkerSize.x * 0.5f, checkerSize.y * -0.5f);
            // Column clues get one slot per column (Dim.y), and row clues one per row (Dim.x).
            ColAnswerGroup.SetSize(colAnswerSize, Dim.y);
            RowAnswerGroup.SetSize(rowAnswerSize, Dim.x);
            Vector2 opretionSize = new Vector2(GridSize.x * Dim.y, GridSize.y * Dim.x);
            Opretion.GetComponent<RectTransform>().sizeDelta = opretionSize;
            Opretion.localPosition = new Vector3(rightDown.x - opretionSize.x * 0.5f, rightDown.y + opretionSize.y * 0.5f, 0f);
            // This laid-out position is what ReStart and the end of the victory tweens restore
            // after VictoryDisplay moves Opretion to the centre.
            OrgOpretionPos = Opretion.localPosition;
            CheckerGridNode.cellSize = GridSize;
            // The answer label stays hidden at zero scale until Flipping pops it in; its
            // background is the text's preferred size plus padding scaled to the canvas.
            gamePass.Answer.transform.localScale = Vector3.zero;
            gamePass.AnswerName.SetMultilingualID(_roundConfig.AnswerName);
            gamePass.Answer.GetComponent<RectTransform>().sizeDelta = new Vector2(gamePass.AnswerName.preferredWidth + 100f * PageManager.canvasWidthScale, gamePass.AnswerName.preferredHeight + 50f * PageManager.canvasHeightScale);
            GenCheckerGrid(_roundConfig);
        }
        /// <summary>
        /// 搜索棋盘的格子数量
        /// </summary>
        /// <param name="_mapConfig"></param>
        /// <returns></returns>
        private Vector2Int SearcConfigDim(JsonData _mapConfig)
        {
            // Entry 0 of each config row is skipped, and cells are read from index 1 up to the
            // first null or "-1". A row adds to dim.x only if its entry 1 is valid, and dim.y is
            // the longest row: rows [r,a,b,-1] and [r,c,d,e] give (2, 3).
            Vector2Int dim = new Vector2Int(0, 0);
            for (int i = 0; i < _mapConfig.Count; i++)
            {
                int cnt = 0;
                for (int j = 1; j < _mapConfig[i].Count; j++)
                {
                    if (_mapConfig[i][j] == null || _mapConfig[i][j].ToString() == "-1")
                    {
                        break;
                    }
                    cnt++;

                    if (j == 1)
                    {
                        dim.x++;
                    }
                }
                if (cnt > dim.y)
                {
                    dim.y = cnt;
                }
            }
            return dim;
        }

        /// <summary>
        /// 提示
        /// </summary>
        public void OnHelp()
        {
            // Every cell whose Change() returns false is collected, and Help() is applied to one
            // picked at random. Random.Range with int bounds excludes the upper bound, so any
            // index in the list can be drawn. The picked cell's row and column are then rechecked
            // like a player move.
            List<Game4Grid> noDisableList = new List<Game4Grid>();
            for (int i = 0; i < CheckerGrid.GetLength(0); i++)
            {
                for (int j = 0; j < CheckerGrid.GetLength(1); j++)
                {
                    if (CheckerGrid[i, j] != null && !CheckerGrid[i, j].Change())
                    {
                        noDisableList.Add(CheckerGrid[i, j]);
                    }
                }
            }
            int randomId = Random.Range(0, noDisableList.Count);
            noDisableList[randomId].Help();
            bool h = noDisableList[randomId].HAnswer.ChangeState();
            bool v = noDisableList[randomId].VAnswer.ChangeState();
            if (h && v)
            {
                ChangeGameDone();
            }
        }

        /// <summary>
        /// 重玩
        /// </summary>
        public void ReStart()
        {
            ClearCheakerGrid();
            // KillAll stops every running tween, including an unfinished victory chain, before the
            // clue groups and the board position are restored.
            DOTween.KillAll();
            ColAnswerGroup.gameObject.SetActive(true);
            RowAnswerGroup.gameObject.SetActive(true);
            Opretion.localPosition = OrgOpretionPos;
        }

        /// <summary>
        /// 成功动画
        /// </summary>
        private void VictoryDisplay()
        {
            ColAnswerGroup.gameObject.SetActive(false);
            RowAnswerGroup.gameObject.SetActive(false);
            Shadow.gameObject.SetActive(true);
            Opretion.transform.DOLocalMove(Vector3.zero, 1).OnComplete(() =>
            {
                Flipping();
            });
        }

        private void Flipping()
        {
            AnswerPic.gameObject.SetActive(true);
            AnswerPic.transform.SetAsLastSibling();
            // Each step waits for the previous one. The picture fills from 0 over 1s, the label
            // scales in for 1s and out for 1.5s, and the checker shrinks in 0.3s. Only then is
            // Opretion put back and RightAction(1) called, about 4.8s after Flipping starts.
            AnswerPic.DOFillAmount(1, 1).OnComplete(() =>
            {
                gamePass.Answer.transform.DOScale(Vector3.one, 1).OnComplete(() =>
                {
                    gamePass.Answer.transform.DOScale(Vector3.zero, 1.5f).OnComplete(() =>
                    {
                        transform.DOScale(Vector3.zero, 0.3f).OnComplete(() =>
                        {
                            Opretion.localPosition = OrgOpretionPos;
                            gamePass.Main.RightAction(1);
                        });
                    });
                });
            });
        }
        /// <summary>
        /// 动态生成图片检查格
        /// </summary>
        public void GenCheckerGrid(protocol.Game4RoundConfig _config)
        {
            // Clearing reallocates CheckerGrid from the Dim that LoadRound just computed, so this
            // must run after Dim is set for the round.
            ClearCheakerGrid();
            JsonData _mapConfig = MiscUtils.MathJsonByIndex(gamePass.Main.MapConfig, _config.RoundId.ToString(), 0, true);
            if (_mapConfig != null)
            {
                for (int i = 0; i < _mapConfig.Count; i++)
                {
                    // Each row is read from index 1 until the first null or "-1", matching
                    // SearcConfigDim. Slots past that point stay null, and every loop over
                    // CheckerGrid skips them.
                    for (int j = 1; j < _mapConfig[i].Count; j++)
                    {
                        if (_mapConfig[i][j] != null && _mapConfig[i][j].ToString() != "-1")
                        {
                            GameObject _gridGO = GameObject.Instantiate(CheckerGridClone);
                            _gridGO.name = i + "_" + (j - 1);
                            _gridGO.transform.SetParent(CheckerGridNode.transform, false);
                            CheckerGrid[i, j - 1] = _gridGO.GetComponent<Game4Grid>();
                            CheckerGrid[i, j - 1].Checker = this;
                            CheckerGrid[i, j - 1].Dim = new Vector2Int(i, j - 1);
                            CheckerGrid[i, j - 1].SetProperty(_mapConfig[i][j]);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                RowAnswerGroup.SetAnswerGroup(CheckerGrid);
                ColAnswerGroup.SetAnswerGroup(CheckerGrid);
                //设置答案图片;
                SetAnswerPic(_config.AnswerPicName);
            }
            else
            {
                UIUtils.Log("无法找到对应的关卡配置=" + _config.RoundId);
            }
        }

        /// <summary>
        /// 结束滑动
        /// </summary>
        public void EndDrag()
        {
            CurDragGrid = null;
            CurDragState = Game4Grid.GRIDSTATE.UNSELECT;
        }
        /// <summary>
        /// 格子状态改变
        /// </summary>
        public void RepGridState(Game4Grid _grid)
        {
            bool h;
            bool v;
            if (_grid == null)
            {
                return;
            }
            // During a drag, the cell just handled is ignored so lingering on it doesn't toggle it
            // again. Other cells take CurDragState, but in SELECT mode disabled cells are left
            // alone, while DISABLE mode overwrites any state.
            if (CurDragGrid != null)
            {
                if (_grid.Dim == CurDragGrid.Dim)
                {
                    return;
                }
                else
                {
                    if (gamePass.Bottom.CurOptionState == Game4Bottom.OPTIONSTATE.SELECT)
                    {
                        if (_grid.CurState != Game4Grid.GRIDSTATE.DISBALE)
                        {
                            _grid.SetState(CurDragState);
                        }
                    }
                    else
                    {
                        _grid.SetState(CurDragState);
                    }
                }
            }
            else
            {
                // A fresh touch toggles the cell: SELECT mode switches selected and unselected and
                // ignores disabled cells, while DISABLE mode makes a disabled cell unselected and
                // any other cell disabled. The result becomes CurDragState, so starting on an
                // unselected cell and dragging selects, while starting on a selected cell clears.
                switch (gamePass.Bottom.CurOptionState)
                {
                    case Game4Bottom.OPTIONSTATE.SELECT:
                        if (_grid.CurState != Game4Grid.GRIDSTATE.DISBALE)
                        {
                            if (_grid.CurState == Game4Grid.GRIDSTATE.SELECT)
                            {
                                _grid.SetState(Game4Grid.GRIDSTATE.UNSELECT);
                            }
                            else
                            {
                                _grid.SetState(Game4Grid.GRIDSTATE.SELECT);
                            }
                            CurDragState = _grid.CurState;
                        }
                        else
                        {
                            // Returning here leaves CurDragGrid null, so the next cell reached in
                            // this drag is treated as a fresh touch.
                            return;
                        }
                        break;
                    case Game4Bottom.OPTIONSTATE.DISABLE:
                        if (_grid.CurState == Game4Grid.GRIDSTATE.DISBALE)
                        {
                            _grid.SetState(Game4Grid.GRIDSTATE.UNSELECT);
                        }
                        else
                        {
                            _grid.SetState(Game4Grid.GRIDSTATE.DISBALE);
                        }
                        CurDragState = _grid.CurState;
                        break;
                }
            }

            // Only the touched cell's row and column are rechecked; the whole board is checked
            // only when both of those are correct.
            h = _grid.HAnswer.ChangeState();
            v = _grid.VAnswer.ChangeState();
            if (h && v)
            {
                ChangeGameDone();
            }
            CurDragGrid = _grid;
        }
        /// <summary>
        /// 改变过关状态
        /// </summary>
        private void ChangeGameDone()
        {
            // Only when both groups report done is the timer paused and the pass flags set.
            // Disabled marks are reset to unselected so only selected cells remain marked when
            // VictoryDisplay runs.
            if (ColAnswerGroup.ChangeDone() && RowAnswerGroup.ChangeDone())
            {
                gamePass.Main.PauseTime();
                gamePass.IsGameEnd = true;
                gamePass.IsDarg = false;
                for (int i = 0; i < CheckerGrid.GetLength(0); i++)
                {
                    for (int j = 0; j < CheckerGrid.GetLength(1); j++)
                    {
                        if (CheckerGrid[i, j] != null && CheckerGrid[i, j].CurState == Game4Grid.GRIDSTATE.DISBALE)
                        {
                            CheckerGrid[i, j].SetState(Game4Grid.GRIDSTATE.UNSELECT);
                        }
                    }
                }
                VictoryDisplay();

            }
        }
        /// <summary>
        /// 搜索格子
        /// </summary>
        /// <param name="touchPos"></param>
        /// <returns></returns>
        private Game4Grid SreachCheckerGrid(Vector3 touchPos)
        {
            for (int i = 0; i < CheckerGrid.GetLength(0); i++)
            {
                for (int j = 0; j < CheckerGrid.GetLength(1); j++)
                {
                    if (CheckerGrid[i, j] == null)
                    {
                        continue;
                    }
                    // Cell bounds are moved into the checker's parent space by adding the cell's
                    // local position, the stored Opretion offset and the checker's own position.
                    // The comparisons are strict, so a point exactly on a cell edge hits no cell,
                    // and null is returned.
                    GridLU = CheckerGrid[i, j].transform.localPosition + new Vector3(-GridSize.x * 0.5f, GridSize.y * 0.5f, 0) + OrgOpretionPos + transform.localPosition;
                    GridRD = CheckerGrid[i, j].transform.localPosition + new Vector3(GridSize.x * 0.5f, -GridSize.y * 0.5f, 0) + OrgOpretionPos + transform.localPosition;
                    if (touchPos.x > GridLU.x && touchPos.x < GridRD.x && touchPos.y < GridLU.y && touchPos.y > GridRD.y)
                    {
                        return CheckerGrid[i, j];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 显示检查格
        /// </summary>
        public void ShowChecker()
        {
            gameObject.SetActive(true);
            // The checker grows from the zero scale set in LoadRound; HideChecker deactivates the
            // object only after its shrink completes.
            transform.DOScale(Vector3.one, 0.6f);
        }

        /// <summary>
        /// 隐藏检查格
        /// </summary>
        public void HideChecker()
        {
            transform.DOScale(Vector3.zero, 0.3f).OnComplete(() =>
            {
                gameObject.SetActive(false);
            });
        }
        /// <summary>
        /// 清除检查数组
        /// </summary>
        private void ClearCheakerGrid()
        {
            if (CheckerGrid != null)
            {
                for (int i = 0; i < CheckerGrid.GetLength(0); i++)
                {
                    for (int j = 0; j < CheckerGrid.GetLength(1); j++)
                    {
                        if (CheckerGrid[i, j] != null)
                        {
                            GameObject.Destroy(CheckerGrid[i, j].gameObject);
                        }
                    }
                }
            }
            this.CheckerGrid = null;
            this.CheckerGrid = new Game4Grid[Dim.x, Dim.y];
        }
        private void SetAnswerPic(string _picName)
        {
            Sprite _sprite = BundleManager.Instance.GetSprite(_picName, PageManager.Instance.CurrentPage.GetSpriteAB());
            AnswerPic.sprite = _sprite;
            // A Filled image at fillAmount 0 keeps the picture invisible until Flipping animates
            // the fill to 1.
            AnswerPic.type = Image.Type.Filled;
            AnswerPic.fillAmount = 0.0f;
        }
    }
}
