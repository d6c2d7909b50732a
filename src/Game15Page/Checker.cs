/*
 * Builds the board from JSON into a 2D array of cells laid out by a GridLayoutGroup, sized so
 * square cells fit the scaled board area, and matches a dragged piece against it. GenChecker must
 * run first: it calls ClearCheckerGrid to destroy old children and allocate the array from the
 * record's CheckerDim, then fills it from "GridList". During a drag, CheckDragRingingArea snaps
 * one reference cell of the piece to the nearest active board cell within one cell width, then
 * places the other cells by their offsets. Each placed pair is linked both ways and highlighted.
 * The GridSize written here into the shared record is also read by Item when it sizes pieces.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
	public class Checker : MonoBehaviour
    {
        /// <summary>
        /// Gives access to Main.Record, whose CheckerDim is read here and whose GridSize is written
        /// by GenChecker.
        /// </summary>
        public Game15Pass GamePass; //内存副本
        public GameObject GridClone; //预制体

        public GridLayoutGroup GridLayout; //表格信息
        public Transform ItemNode; //节点信息
        /// <summary>
        /// Unscaled board area; GenChecker multiplies both axes by PageManager.canvasWidthScale.
        /// </summary>
        public Vector2 origCheckerSize; //初始棋盘大小
        /// <summary>
        /// Recomputed by GenChecker, first as the scaled area and then shrunk to exactly the cell
        /// count times the cell size.
        /// </summary>
        [HideInInspector]
        public Vector2 CheckerSize; //棋盘大小
        /// <summary>
        /// Indexed [x, y] by each cell's Dim; positions not listed in GridList keep their null
        /// default.
        /// </summary>
        private CheakerGrid[,] CheckerGrid; //棋盘集合

        public void LoadAndRest()
        {
            ClearCheckerGrid();
        }

        //网格状态清理
        public void ClearCheckerGrid()
        {
            // Children are only destroyed once an array exists from an earlier build; Unity defers
            // Destroy to the end of the frame, so childCount and GetChild(i) stay valid throughout
            // this loop.
            if (CheckerGrid != null)
            {
                //清理网格
                int childnum = GridLayout.transform.childCount;
                for (int i = 0; i < childnum; i++)
                {
                    GameObject.Destroy(GridLayout.transform.GetChild(i).gameObject);
                }
            }

            //生成空网格
            if (GamePass.Main.Record != null)
            {
                // A fresh array replaces the old one, with CheckerDim.x as the first index range
                // and CheckerDim.y as the second.
                CheckerGrid = new CheakerGrid[GamePass.Main.Record.CheckerDim.x, GamePass.Main.Record.CheckerDim.y];
            }
        }

        //查找相应区域
        public void CheckDragRingingArea(Item curItem)
        {
            //记录棋盘预计落下的格子
            Vector2Int origDim = Vector2Int.zero;
            Vector2Int newDim = Vector2Int.zero;
            ItemGrid tempItemgrid = null;
            //对应拖动方块的左下角方块
            foreach (Vector2Int tempdim in curItem.GridDic.Keys)
            {
                // The first key the dictionary enumerates becomes the reference cell; every other
                // cell is placed relative to it.
                origDim = tempdim;
                tempItemgrid = curItem.GridDic[tempdim];
                break;
            }
            
            // Returns null when no active board cell lies closer than one grid width.
            CheakerGrid tempCheakerGrid = SearchMinDis(tempItemgrid.transform.position);

            //如果寻找到
            if (tempCheakerGrid != null)
            {
                newDim = tempCheakerGrid.Dim;
                //清理现用格子状态
                if(tempItemgrid.TargetGrid != null)
                {
                    // The reference cell's old target is released before retargeting, so a stale
                    // highlight does not remain on the board.
                    tempItemgrid.TargetGrid.SetState(GridBase.GRIDSTATE.NORMAL);
                    tempItemgrid.TargetGrid.TargetItemGrid = null;
                }
                //用最近的棋盘位置覆盖方块默认的位置
                tempItemgrid.TargetGrid = tempCheakerGrid;
                tempItemgrid.TargetGrid.TargetItemGrid = tempItemgrid;
                tempCheakerGrid.SetState(GridBase.GRIDSTATE.LIGHT);
                
                //其余同上
                foreach (Vector2Int tempdim in curItem.GridDic.Keys)
                {
                    if (tempdim != origDim)
                    {
                        // Example: reference key (0,0) lands on board (2,3); the piece cell at key
                        // (1,0) has offset (1,0) and targets board (3,3).
                        Vector2Int offset = tempdim - origDim;
                        CheakerGrid useGrid = GetUseGrid(newDim + offset);

                        if (useGrid != null)
                        {
                            // The old target is only cleared if it still points back at this cell,
                            // so a link another cell has since made to it is left alone.
                            if (curItem.GridDic[tempdim].TargetGrid != null && curItem.GridDic[tempdim].TargetGrid.TargetItemGrid == curItem.GridDic[tempdim])
                            {
                                curItem.GridDic[tempdim].TargetGrid.SetState(GridBase.GRIDSTATE.NORMAL);
                                curItem.GridDic[tempdim].TargetGrid.TargetItemGrid = null;
                            }
                            curItem.GridDic[tempdim].TargetGrid = useGrid;

                            useGrid.TargetItemGrid = curItem.GridDic[tempdim];
                            useGrid.SetState(GridBase.GRIDSTATE.LIGHT);
                        }
                        else
                        {
                            // Cells that fall off the board or onto an inactive cell lose their
                            // target, which makes Item.CheckGridFounding return false.
                            if (curItem.GridDic[tempdim].TargetGrid != null)
                            {
                                if (curItem.GridDic[tempdim].TargetGrid.TargetItemGrid == curItem.GridDic[tempdim])
                                {
                                    curItem.GridDic[tempdim].TargetGrid.SetState(GridBase.GRIDSTATE.NORMAL);
                                    curItem.GridDic[tempdim].TargetGrid.TargetItemGrid = null;
                                }
                                curItem.GridDic[tempdim].TargetGrid = null;
                            }
                        }
                    }
                }
            }
            else
            {
                //如果没有寻找到棋盘 把所有的预计棋盘给清理掉
                foreach (ItemGrid itemgrid in curItem.GridDic.Values)
                {
                    // No board cell is near, so each cell of the piece drops its preview and
                    // unlinks both sides.
                    if(itemgrid.TargetGrid != null)
                    {
                        itemgrid.TargetGrid.SetState(GridBase.GRIDSTATE.NORMAL);
                        itemgrid.TargetGrid.TargetItemGrid = null;
                        itemgrid.TargetGrid = null;
                    }
                }
            }
        }

        //寻找最近的格子
        private CheakerGrid SearchMinDis(Vector3 _pos)
        {
            CheakerGrid tempGrid = null;
            // The search radius starts at one grid width, so a position farther than that from
            // every active cell yields null.
            float minDis = GamePass.Main.Record.GridSize.x;

            for (int i = 0; i < CheckerGrid.GetLength(0); i++)
            {
                for (int j = 0; j < CheckerGrid.GetLength(1); j++)
                {
                    // Ties keep the first cell found, because the comparison below is strict and
                    // the scan runs over x and then y.
                    if (CheckerGrid[i, j].IsActive)
                    {
                        float tempDis = Vector3.Distance(_pos, CheckerGrid[i, j].transform.position);
                        if (tempDis < minDis)
                        {
                            minDis = tempDis;
                            tempGrid = CheckerGrid[i, j];
                        }
                    }
                }
            }

            return tempGrid;
        }

        //生成棋盘
        public void GenChecker(JsonData _config)
        {
            ClearCheckerGrid();

            //设置棋盘可见区域大小
            CheckerSize.x = origCheckerSize.x * PageManager.canvasWidthScale;
            // Both axes use the width scale, so the board area keeps its proportions.
            CheckerSize.y = origCheckerSize.y * PageManager.canvasWidthScale;

            //根据格子数量来均分棋盘
            float sizeX = CheckerSize.x / (float)GamePass.Main.Record.CheckerDim.y;
            float sizeY = CheckerSize.y / (float)GamePass.Main.Record.CheckerDim.x;
            // Columns (CheckerDim.y) divide the width and rows (CheckerDim.x) divide the height;
            // the smaller quotient keeps cells square and inside the area. Example: a 600x400 area
            // with 6 rows and 10 columns gives sizeX 60 and sizeY 66.7, so size is 60.
            float size = (sizeX < sizeY) ? sizeX : sizeY;

            //设置网格大小
            GamePass.Main.Record.GridSize = new Vector2(size, size);
            GridLayout.cellSize = GamePass.Main.Record.GridSize;
            GridLayout.constraintCount = GamePass.Main.Record.CheckerDim.x;
            // The board shrinks to fit whole cells exactly; in the example above it becomes
            // 600x360.
            CheckerSize = new Vector2(size * GamePass.Main.Record.CheckerDim.y, size * GamePass.Main.Record.CheckerDim.x);

            GetComponent<RectTransform>().sizeDelta = CheckerSize;
            
            //按组生成格子
            for (int i = 0; i < _config["GridList"].Count; i++)
            {
                // The layout group places children in creation order, so GridList order decides
                // where each cell appears on screen, while Dim only picks its array slot.
                CheakerGrid tempgrid = GenGrid(_config["GridList"][i]);
                tempgrid.SetSize(GamePass.Main.Record.GridSize);
                // A repeated Dim overwrites the earlier array entry, but the earlier object stays
                // in the layout.
                CheckerGrid[tempgrid.Dim.x, tempgrid.Dim.y] = tempgrid;
            }
        }

        //生成格子
        private CheakerGrid GenGrid(JsonData gridConfig)
        {
            //生成网格
            GameObject tempobj= GameObject.Instantiate(GridClone);
			// Passing false keeps the prefab's local transform, so the layout group alone
			// positions the cell.
			tempobj.transform.SetParent(GridLayout.transform,false);

            //设置网格属性
            CheakerGrid tempGrid = tempobj.GetComponent<CheakerGrid>();
            tempGrid.SetProperty(gridConfig);
            return tempGrid;
        }


        //查找可用格子
        private CheakerGrid GetUseGrid(Vector2Int _dim)
        {
            // Out-of-range coordinates and inactive cells both yield null, which the drag code
            // treats as nowhere to land.
            if (_dim.x < CheckerGrid.GetLength(0) && _dim.x>=0 && _dim.y < CheckerGrid.GetLength(1) && _dim.y >= 0 && CheckerGrid[_dim.x, _dim.y].IsActive)
            {
                return CheckerGrid[_dim.x, _dim.y];
            }
            else
            {
                return null;
            }
        }

        //查找该位置格子 （包含活动格子 非活动格子）
        public CheakerGrid GetCheckerGrid(Vector2Int _dim)
        {
            if (_dim.x < CheckerGrid.GetLength(0) && _dim.y < CheckerGrid.GetLength(1) )
            {
                // Unlike GetUseGrid, this returns inactive cells too.
                return CheckerGrid[_dim.x, _dim.y];
            }
            else
            {
                return null;
            }
        }
    }
}
