/*
 * Builds and runs one puzzle round on a grid of DSContrl cells: Row by Col navigable cells, ringed
 * by a one-cell border of targets with four inert corners. GameLoadRound sizes the layout, spawns
 * the grid into ContrlArray, and carves a random bullet route. The route starts at one border cell
 * and passes through a set number of deflecting ejection cells, with random decoy ejections added
 * after it. GameRoundStart reveals the ejections and then the targets. Shoot records the chosen
 * target and fires the bullet, and ChangeDone(DSContrl) compares the cell it is given with that
 * choice and reports the result to Main. ReStart destroys the grid, so GameLoadRound must run
 * again before the next round.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;
using protocol;
using UnityEngine.Events;

namespace Game6Page
{
    [Hotfix]
    public class Game6Pass : MonoBehaviour {

        /// <summary>
        /// Owning page. It supplies Record (grid sizes and route parameters) and receives the round
        /// result. Init sets it, and Init must run before GameLoadRound.
        /// </summary>
        public Game6Page Main;

        /// <summary>
        /// Prefab instantiated once per grid cell; GenCheckerGrid reads a DSContrl component from
        /// each copy.
        /// </summary>
        public GameObject ContrlClone;
        public Transform CheckerNode;
        public GridLayoutGroup CheckerGrid;

        /// <summary>
        /// Bullet that travels the route; GenRoute seeds its CurDir from the shoot point.
        /// </summary>
        public DSBullte Buttle;

        /// <summary>
        /// Mark placed on the cell given to ChangeDone, showing either the Rigth or the Wrong
        /// sprite.
        /// </summary>
        public Image Result;
        public Sprite Rigth;
        public Sprite Wrong;

        /// <summary>
        /// Border cell the bullet starts from; GenRoute changes its type from TARGET to SHOOTPOINT.
        /// </summary>
        DSContrl ShootPoint;
        /// <summary>
        /// Target the player picked in Shoot; ChangeDone compares its Dim with the hit cell.
        /// </summary>
        DSContrl SelectTarget;

        /// <summary>
        /// Indexed [row, column] and sized (Row + 2) by (Col + 2). Each cell's Dim holds the same
        /// (row, column) pair, so Dim.x is the row. It is null from ClearCheckerGrid until the next
        /// GenCheckerGrid.
        /// </summary>
        DSContrl[,] ContrlArray;

        public void Init(Game6Page game6Page)
        {
            Main = game6Page;
        }

        /// <summary>
        /// The grid must exist before GenRoute, which reads and rewrites cell types. The extra 2 on
        /// each axis makes room for the border ring: Col 5 with GridWidth 100 gives a checker node
        /// 700 wide.
        /// </summary>
        public void GameLoadRound()
        {
            Buttle.SetSize(new Vector2(Main.Record.GridWidth, Main.Record.GridHeight));

            CheckerNode.GetComponent<RectTransform>().sizeDelta = new Vector2((Main.Record.Col + 2) * Main.Record.GridWidth, (Main.Record.Row + 2) * Main.Record.GridHeight);

            CheckerGrid.cellSize = new Vector2(Main.Record.GridWidth, Main.Record.GridHeight);

            GenCheckerGrid();

            GenRoute(Main.Record.EjectionTimes, Main.Record.JammingEjectionCnt);
        }

        public void GameRoundStart()
        {
            ShowChecker();
        }

        public void GameRoundEnd()
        {
            HideChecker();
        }

        /// <summary>
        /// DOTween.KillAll stops every running tween, including a pending ChangeDone result
        /// sequence, so no score is reported for an abandoned round.
        /// </summary>
        public void ReStart()
        {
            Buttle.Die();
            Result.gameObject.SetActive(false);

            DOTween.KillAll();
            ClearCheckerGrid();
        }

        /// <summary>
        /// Destroys every cell object. The null check covers the first load, when no grid exists
        /// yet.
        /// </summary>
        void ClearCheckerGrid()
        {
            if (ContrlArray != null)
            {
                for (int i = 0; i < ContrlArray.GetLength(0); i++)
                {
                    for (int j = 0; j < ContrlArray.GetLength(1); j++)
                    {
                        Destroy(ContrlArray[i, j].gameObject);
                    }
                }
            }
            ContrlArray = null;
        }

        /// <summary>
        /// Example with Row 4 and Col 4: 6 by 6 cells are built, with the four corners NONE, the 16
        /// other border cells TARGET, and the inner 16 cells NAV.
        /// </summary>
        void GenCheckerGrid()
        {
            ClearCheckerGrid();

            int row = Main.Record.Row + 2;
            int col = Main.Record.Col + 2;

            ContrlArray = new DSContrl[row, col];

            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    GameObject _go = Instantiate(ContrlClone);
                    _go.transform.SetParent(CheckerGrid.transform, false);
                    DSContrl _ctrl = _go.GetComponent<DSContrl>();
                    ContrlArray[i, j] = _ctrl;
                    // Corners are tested before the edge branches; otherwise the row-0 and
                    // last-row branches would turn corners into targets.
                    if (i == 0 && j == 0)
                    {
                        _ctrl.SetProperty(CTRLTYPE.NONE, new Vector2Int(i, j));
                    }
                    else if (i == 0 && j == col - 1)
                    {
                        _ctrl.SetProperty(CTRLTYPE.NONE, new Vector2Int(i, j));
                    }
                    else if (i == row - 1 && j == 0)
                    {
                        _ctrl.SetProperty(CTRLTYPE.NONE, new Vector2Int(i, j));
                    }
                    else if (i == row - 1 && j == col - 1)
                    {
                        _ctrl.SetProperty(CTRLTYPE.NONE, new Vector2Int(i, j));
                    }
                    else if (i == 0)
                    {
                        // Each border target faces into the grid: the top row faces down, the
                        // bottom row up, the left column right and the right column left.
                        _ctrl.SetProperty(CTRLTYPE.TARGET, new Vector2Int(i, j));
                        _ctrl.SetForward(DIR.DOWN);
                    }
                    else if (i == row - 1)
                    {
                        _ctrl.SetProperty(CTRLTYPE.TARGET, new Vector2Int(i, j));
                        _ctrl.SetForward(DIR.UP);
                    }
                    else if (j == 0)
                    {
                        _ctrl.SetProperty(CTRLTYPE.TARGET, new Vector2Int(i, j));
                        _ctrl.SetForward(DIR.RIGHT);
                    }
                    else if (j == col - 1)
                    {
                        _ctrl.SetProperty(CTRLTYPE.TARGET, new Vector2Int(i, j));
                        _ctrl.SetForward(DIR.LEFT);
                    }
                    else
                    {
                        _ctrl.SetProperty(CTRLTYPE.NAV, new Vector2Int(i, j));
                    }
                }
            }
        }

        /// <summary>
        /// Picks a random border target as ShootPoint, then repeatedly attempts a route of
        /// ejectionTimes bounces until one attempt completes. Each attempt walks from the shoot
        /// point. SearchUseCtrl lists the cells reachable from the current cell and direction, one
        /// is picked at random, and SetEjectionDir makes it an ejection or uses it as one. The
        /// cells passed over before it are marked ROUTE. Decoys are added after a route succeeds,
        /// then FlushType is called on every cell to apply its final type.
        /// </summary>
        void GenRoute(int ejectionTimes , int JammingEjectionCnt)
        {
            List<DSContrl> target = SearchContrl(CTRLTYPE.TARGET);

            int ran = Random.Range(0, target.Count);
            // The cell's Forward was set while it was a target, so ConvertDir gives the inward
            // starting direction; a top-row cell yields Vector3.down.
            target[ran].SetType(CTRLTYPE.SHOOTPOINT);
            ShootPoint = target[ran];
            Buttle.CurDir = ConvertDir(ShootPoint);

            int i = 0;
            target.Clear();
            // With ejectionTimes 0 this loop is skipped and no route ejections are made. Otherwise
            // i is reset on every attempt and counts its successful bounces, and the loop ends
            // only through the break after a full attempt.
            while (i < ejectionTimes)
            {
                List<DSContrl> _temp = null;

                // Turns the previous attempt's ejections and route marks back into NAV, so each
                // retry starts from a plain interior.
                _temp = SearchContrl(CTRLTYPE.EJECTION);
                for (int j = 0; j < _temp.Count; j++)
                {
                    _temp[j].Type = CTRLTYPE.NAV;
                }
                _temp = SearchContrl(CTRLTYPE.ROUTE);
                for (int j = 0; j < _temp.Count; j++)
                {
                    _temp[j].Type = CTRLTYPE.NAV;
                }

                i = 0;
                DSContrl temp = ShootPoint;
                Vector3 _dir = ConvertDir(temp);
                Vector3 nextDir = Buttle.CurDir;
                for (int k = 0; k < ejectionTimes; k++)
                {
                    // An empty list means no NAV or EJECTION cell lies ahead, so this attempt
                    // stops short and another one is made.
                    List<DSContrl> _useCtrl = SearchUseCtrl(temp, _dir);
                    if (_useCtrl.Count > 0)
                    {
                        ran = Random.Range(0, _useCtrl.Count);
                        temp = _useCtrl[ran];
                        nextDir = SetEjectionDir(temp, _dir);
                        // Only the cells before the chosen one lie on the bullet's path to it.
                        // Marking them ROUTE keeps later steps and GenJmming from placing
                        // ejections there, and SearchUseCtrl passes over ROUTE cells, so the
                        // bullet still crosses them.
                        for (int j = 0; j < _useCtrl.Count; j++)
                        {
                            if (j < ran)
                            {
                                if (_useCtrl[j].Type == CTRLTYPE.NAV)
                                {
                                    _useCtrl[j].Type = CTRLTYPE.ROUTE;
                                }
                            }
                        }
                        _dir = nextDir;
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                if (i == ejectionTimes)
                {
                    break;
                }
            }

            // Runs after the route is fixed, so decoys can only land on cells that are still NAV.
            GenJmming(JammingEjectionCnt);

            for (int i1 = 0; i1 < ContrlArray.GetLength(0); i1++)
            {
                for (int j1 = 0; j1 < ContrlArray.GetLength(1); j1++)
                {
                    ContrlArray[i1, j1].FlushType();
                }
            }
        }

        /// <summary>
        /// Turns up to _jammingEjectionCnt random NAV cells into ejections of a random type. The
        /// candidate list is taken once, so the same cell can be picked more than once. Picks stop
        /// once the count reaches the number of NAV cells: with 3 NAV cells and a count of 5, only
        /// 3 picks are made.
        /// </summary>
        void GenJmming(int _jammingEjectionCnt)
        {
            int _ran;
            int _ranType;
            List<DSContrl> temp = SearchContrl(CTRLTYPE.NAV);
            for (int _i = 0; _i < _jammingEjectionCnt; _i++)
            {
                if (_i < temp.Count)
                {
                    _ran = Random.Range(0, temp.Count);
                    // Integer Random.Range excludes its upper bound, so _ranType is 0 or 1 with
                    // equal chance.
                    _ranType = Random.Range(0, 2);
                    if (_ranType < 1)
                    {
                        temp[_ran].EjectionType = EJECTIONTYPE.LEFTUP;
                    }
                    else
                    {
                        temp[_ran].EjectionType = EJECTIONTYPE.RIGHTUP;
                    }
                    temp[_ran].Type = CTRLTYPE.EJECTION;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Places the Result mark on the given cell, checks that cell against SelectTarget by grid
        /// position, and reveals every ejection's picture. The mark grows for 1 s, holds for 1 s by
        /// scaling to the scale it already has, and shrinks for 0.5 s. Only then is the outcome
        /// passed to ChangeDone(bool). The check relies on SelectTarget having been set by Shoot.
        /// </summary>
        public void ChangeDone(DSContrl ctrl)
        {
            Result.transform.localPosition = ctrl.transform.localPosition;

            bool _res = false;
            if (ctrl.Dim == SelectTarget.Dim)
            {
                _res = true;
                Result.sprite = Rigth;
            }
            else
            {
                _res = false;
                Result.sprite = Wrong;
            }
            ShowEjectionAnswer();
            Result.transform.localScale = Vector3.zero;
            Result.gameObject.SetActive(true);
            Result.transform.DOScale(Vector3.one, 1).OnComplete(()=> {
                Result.transform.DOScale(Vector3.one, 1).OnComplete(()=>
                {
                    Result.transform.DOScale(Vector3.zero, 0.5f).OnComplete(()=> {
                        Result.gameObject.SetActive(false);
                        ChangeDone(_res);
                    });
                });
            });
        }

        /// <summary>
        /// Reports one right or wrong answer to Main and marks the round over.
        /// </summary>
        public void ChangeDone(bool _res)
        {
            if (_res)
            {
                Main.RightAction(1);
            }
            else
            {
                Main.WrongAction(1);
            }
            Main.SetRoundOver(true);
        }

        /// <summary>
        /// Shows the picture on every EJECTION cell, whether it is part of the route or a decoy.
        /// </summary>
        void ShowEjectionAnswer()
        {
            List<DSContrl> ejection = SearchContrl(CTRLTYPE.EJECTION);
            for (int i = 0; i < ejection.Count; i++)
            {
                ejection[i].Pic.gameObject.SetActive(true);
            }
        } 

        /// <summary>
        /// The ejection reveal starts only after the 0.2 s scale-in finishes. HideChecker resets
        /// the scale to zero at round end, so each round scales in again.
        /// </summary>
        void ShowChecker()
        {
            CheckerNode.transform.DOScale(Vector3.one, 0.2f).OnComplete(() =>
            {
                ShowEjection();
            });
        }

        void HideChecker()
        {
            CheckerNode.transform.localScale = Vector3.zero;
        }

        /// <summary>
        /// Returns the direction the bullet leaves dSContrl in when it arrives along _inDir. An
        /// existing ejection deflects by its type: LEFTUP turns up→right, down→left, left→down and
        /// right→up, while RIGHTUP turns up→left, down→right, left→up and right→down. A cell that
        /// is not yet an ejection becomes one. It turns toward whichever side has more reachable
        /// cells, with ties going left or up, and gets the type that produces that turn.
        /// </summary>
        private Vector3 SetEjectionDir(DSContrl dSContrl,Vector3 _inDir)
        {
            if(dSContrl.Type == CTRLTYPE.EJECTION)
            {
                if(_inDir == Vector3.up)
                {
                    if (dSContrl.EjectionType == EJECTIONTYPE.LEFTUP)
                    {
                        _inDir = Vector3.right;
                    }
                    else if (dSContrl.EjectionType == EJECTIONTYPE.RIGHTUP)
                    {
                        _inDir = Vector3.left;
                    }
                }
                else if (_inDir == Vector3.down)
                {
                    if (dSContrl.EjectionType == EJECTIONTYPE.LEFTUP)
                    {
                        _inDir = Vector3.left;
                    }
                    else if (dSContrl.EjectionType == EJECTIONTYPE.RIGHTUP)
                    {
                        _inDir = Vector3.right;
                    }
                }
                else if (_inDir == Vector3.left)
                {
                    if (dSContrl.EjectionType == EJECTIONTYPE.LEFTUP)
                    {
                        _inDir = Vector3.down;
                    }
                    else if (dSContrl.EjectionType == EJECTIONTYPE.RIGHTUP)
                    {
                        _inDir = Vector3.up;
                    }
                }
                else if (_inDir == Vector3.right)
                {
                    if (dSContrl.EjectionType == EJECTIONTYPE.LEFTUP)
                    {
                        _inDir = Vector3.up;
                    }
                    else if (dSContrl.EjectionType == EJECTIONTYPE.RIGHTUP)
                    {
                        _inDir = Vector3.down;
                    }
                }
                return _inDir;
            }
            // Example: arriving upward with 3 reachable cells to the left and 2 to the right, the
            // cell faces LEFT with RIGHTUP, which matches the RIGHTUP up→left deflection above.
            if (_inDir == Vector3.up)
            {
                List<DSContrl> _left = SearchUseCtrl(dSContrl, Vector3.left);
                List<DSContrl> _right = SearchUseCtrl(dSContrl, Vector3.right);

                if (_left.Count >= _right.Count)
                {
                    dSContrl.Forward = DIR.LEFT;
                    dSContrl.EjectionType = EJECTIONTYPE.RIGHTUP;
                }
                else
                {
                    dSContrl.Forward = DIR.RIGHT;
                    dSContrl.EjectionType = EJECTIONTYPE.LEFTUP;
                }
            }
            else if (_inDir == Vector3.down)
            {
                List<DSContrl> _left = SearchUseCtrl(dSContrl, Vector3.left);
                List<DSContrl> _right = SearchUseCtrl(dSContrl, Vector3.right);

                if (_left.Count >= _right.Count)
                {
                    dSContrl.Forward = DIR.LEFT;
                    dSContrl.EjectionType = EJECTIONTYPE.LEFTUP;
                }
                else
                {
                    dSContrl.Forward = DIR.RIGHT;
                    dSContrl.EjectionType = EJECTIONTYPE.RIGHTUP;
                }
            }
            else if (_inDir == Vector3.left)
            {
                List<DSContrl> _up = SearchUseCtrl(dSContrl, Vector3.up);
                List<DSContrl> _down = SearchUseCtrl(dSContrl, Vector3.down);
                if (_up.Count >= _down.Count)
                {
                    dSContrl.Forward = DIR.UP;
                    dSContrl.EjectionType = EJECTIONTYPE.RIGHTUP;
                }
                else
                {
                    dSContrl.Forward = DIR.DOWN;
                    dSContrl.EjectionType = EJECTIONTYPE.LEFTUP;
                }
            }
            else if (_inDir == Vector3.right)
            {
                List<DSContrl> _up = SearchUseCtrl(dSContrl, Vector3.up);
                List<DSContrl> _down = SearchUseCtrl(dSContrl, Vector3.down);
                if (_up.Count >= _down.Count)
                {
                    dSContrl.Forward = DIR.UP;
                    dSContrl.EjectionType = EJECTIONTYPE.LEFTUP;
                }
                else
                {
                    dSContrl.Forward = DIR.DOWN;
                    dSContrl.EjectionType = EJECTIONTYPE.RIGHTUP;
                }
            }
            dSContrl.Type = CTRLTYPE.EJECTION;
            return ConvertDir(dSContrl);
        }

        /// <summary>
        /// Lists the interior cells ahead of _ctrl along _inDir, nearest first, where up means
        /// toward row 0. NAV cells are collected and ROUTE cells are passed over. The first
        /// EJECTION is included and ends the scan, since the bullet would be deflected there. Index
        /// bounds keep the scan off the border ring: heading down from row 0 with Row 4, only rows
        /// 1 to 4 are checked.
        /// </summary>
        private List<DSContrl> SearchUseCtrl(DSContrl _ctrl,Vector3 _inDir)
        {
            List<DSContrl> temp = new List<DSContrl>();
            if (_inDir == Vector3.up)
            {
                for (int i = _ctrl.Dim.x - 1; i > 0; i--)
                {
                    if (ContrlArray[i, _ctrl.Dim.y].Type == CTRLTYPE.NAV)
                    {
                        temp.Add(ContrlArray[i, _ctrl.Dim.y]);
                    }
                    else if (ContrlArray[i, _ctrl.Dim.y].Type == CTRLTYPE.EJECTION)
                    {
                        temp.Add(ContrlArray[i, _ctrl.Dim.y]);
                        return temp;
                    }
                }
            }
            else if (_inDir == Vector3.down)
            {
                for (int i = _ctrl.Dim.x + 1; i < Main.Record.Row + 1; i++)
                {
                    if (ContrlArray[i, _ctrl.Dim.y].Type == CTRLTYPE.NAV)
                    {
                        temp.Add(ContrlArray[i, _ctrl.Dim.y]);
                    }
                    else if (ContrlArray[i, _ctrl.Dim.y].Type == CTRLTYPE.EJECTION)
                    {
                        temp.Add(ContrlArray[i, _ctrl.Dim.y]);
                        return temp;
                    }
                }
            }
            else if (_inDir == Vector3.left)
            {
                for (int i = _ctrl.Dim.y - 1; i > 0; i--)
                {
                    if (ContrlArray[_ctrl.Dim.x, i].Type == CTRLTYPE.NAV)
                    {
                        temp.Add(ContrlArray[_ctrl.Dim.x, i]);
                    }
                    else if (ContrlArray[_ctrl.Dim.x, i].Type == CTRLTYPE.EJECTION)
                    {
                        temp.Add(ContrlArray[_ctrl.Dim.x, i]);
                        return temp;
                    }
                }
            }
            else if (_inDir == Vector3.right)
            {
                for (int i = _ctrl.Dim.y + 1; i < Main.Record.Col + 1; i++)
                {
                    if (ContrlArray[_ctrl.Dim.x, i].Type == CTRLTYPE.NAV)
                    {
                        temp.Add(ContrlArray[_ctrl.Dim.x, i]);
                    }
                    else if (ContrlArray[_ctrl.Dim.x, i].Type == CTRLTYPE.EJECTION)
                    {
                        temp.Add(ContrlArray[_ctrl.Dim.x, i]);
                        return temp;
                    }
                }
            }
            return temp;
        }

        /// <summary>
        /// Up maps to decreasing row index in ContrlArray. Any other Forward gives the zero vector,
        /// which matches none of the direction branches in SetEjectionDir or SearchUseCtrl.
        /// </summary>
        Vector3 ConvertDir(DSContrl _ctrl)
        {
            if(_ctrl.Forward == DIR.UP)
            {
                return Vector3.up;
            }
            if (_ctrl.Forward == DIR.DOWN)
            {
                return Vector3.down;
            }
            if (_ctrl.Forward == DIR.LEFT)
            {
                return Vector3.left;
            }
            if (_ctrl.Forward == DIR.RIGHT)
            {
                return Vector3.right;
            }
            return new Vector3(0, 0);
        }

        /// <summary>
        /// Scans the whole grid row by row, so results are ordered by row and then column. Returns
        /// an empty list when nothing matches.
        /// </summary>
        private List<DSContrl> SearchContrl(CTRLTYPE _type)
        {
            List<DSContrl> res = new List<DSContrl>();
            for (int i = 0; i < ContrlArray.GetLength(0); i++)
            {
                for (int j = 0; j < ContrlArray.GetLength(1); j++)
                {
                    if (ContrlArray[i, j].Type == _type)
                    {
                        res.Add(ContrlArray[i, j]);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Only the last ejection gets ShowEjectionEnd, so targets appear after its reveal. When
        /// there are no EJECTION cells, no callback is passed and the targets are not revealed
        /// here.
        /// </summary>
        void ShowEjection()
        {
            List<DSContrl> ejection = SearchContrl(CTRLTYPE.EJECTION);
            for (int i = 0; i < ejection.Count; i++)
            {
                if (i == ejection.Count - 1)
                {
                    ejection[i].ShowEjection(ShowEjectionEnd);
                }
                else
                {
                    ejection[i].ShowEjection(null);
                }
            }
        }

        /// <summary>
        /// The shoot point is revealed first. GenRoute leaves exactly one SHOOTPOINT cell, which
        /// target[0] relies on.
        /// </summary>
        void ShowEjectionEnd()
        {
            List<DSContrl> target = SearchContrl(CTRLTYPE.SHOOTPOINT);
            target[0].ShowTarget();
            target = SearchContrl(CTRLTYPE.TARGET);
            for (int i = 0; i < target.Count;i++)
            {
                target[i].ShowTarget();
            }
        }

        /// <summary>
        /// The shoot point is not included, since its type is no longer TARGET.
        /// </summary>
        void EnableTarget()
        {
            List<DSContrl> target = SearchContrl(CTRLTYPE.TARGET);
            for (int i = 0; i < target.Count; i++)
            {
               target[i].Btn.interactable = true;
            }
        }

        /// <summary>
        /// Called from Shoot, so no further target can be picked while the shot is in flight.
        /// </summary>
        void DisableTarget()
        {
            List<DSContrl> target = SearchContrl(CTRLTYPE.TARGET);
            for (int i = 0; i < target.Count; i++)
            {
                target[i].Btn.interactable = false;
            }
        }

        /// <summary>
        /// Remembers the chosen target for ChangeDone, then grows the bullet at the shoot point
        /// from zero to its previous scale over 0.5 s. After that it lights the shoot point and
        /// fires along CurDir.
        /// </summary>
        public void Shoot(DSContrl _ctrl)
        {
            SelectTarget = _ctrl;
            DisableTarget();

            Buttle.SetPosition(ShootPoint.transform.localPosition);

            // The current scale is saved before zeroing, so the tween restores it rather than a
            // fixed size.
            Vector3 _oriSize = Buttle.transform.localScale;
            Buttle.transform.localScale = new Vector3(0, 0, 0);
            Buttle.gameObject.SetActive(true);
            Buttle.transform.DOScale(_oriSize, 0.5f).OnComplete(()=> {
                ShootPoint.ShootLight();
                Buttle.Shoot();
            });
            
        }

        /// <summary>
        /// Replays the ejection reveal as a hint, which ends by showing the targets again through
        /// ShowEjectionEnd.
        /// </summary>
        public void HelpResponse()
        {
            ShowEjection();
        }
    }
}
