/*
 * A draggable piece built from ItemGrid cells, keyed by coordinates normalized so that the
 * smallest row and column are zero. SetPerporty sizes the piece from the record's GridSize and
 * creates one ItemGrid per occupied coordinate, wiring each cell to the same pointer handlers.
 * Pointer events go to the owning GamePass, and Checker fills each cell's TargetGrid during a
 * drag. CheckGridFounding tests whether every cell has a target, while Drop and UnDrop commit or
 * revert the placement and hide or show the owning ItemNode. OnSelect moves the piece under the
 * board's item node, and UnSelect returns it to its tray node.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
    public class Item : MonoBehaviour
    {
        public ItemNode ItemNode; //方块所属的混合父节点
        public GameObject GridClone; //方块格子预制体
        public Vector2Int MaxAreaDim; //方块最大占用的坐标大小(格子个数为MaxAreaDim+1)
        /// <summary>
        /// Key x is the row, growing downward, and key y is the column, growing rightward, both
        /// relative to the piece's bounding box.
        /// </summary>
        public Dictionary<Vector2Int, ItemGrid> GridDic; //方块集合
        /// <summary>
        /// Set true by Drop and false by UnDrop; ItemNode.ChangeDone reports it.
        /// </summary>
        public bool IsFounding = false; //方块是否寻找到指定棋盘位置
        private Vector2 itemSize ; //方块大小


        private void BindListener()
        {
            UGUIEventListenerContainDrag.Get(gameObject, "BtnClick").onDown = OnPointDown;
            UGUIEventListenerContainDrag.Get(gameObject, "BtnClick").onUp= OnPointUp;
        }

        //释放鼠标点击
        public void OnPointUp(GameObject go)
        {
            ItemNode.ItemManager.GamePass.OnPointUp(this);
        }

        //按下鼠标点击
        public void OnPointDown(GameObject go)
        {
            foreach (ItemGrid tempgrid in GridDic.Values)
            {
                // Any earlier placement is undone first, so the board cells under the piece become
                // active again before the new drag.
                tempgrid.UnDrop();
            }
            ItemNode.ItemManager.GamePass.OnPointDown(this);
        }

        //回到原点
        public void UnSelect()
        {
            transform.SetParent(ItemNode.transform, false);
            transform.localPosition = Vector3.zero;
            // Restores the tray scale; OnSelect uses scale one so the cells match the board's cell
            // size.
            transform.localScale = ItemNode.ItemManager.ItemScale;
        }

        //落下
        public void OnSelect()
        {
            transform.SetParent(ItemNode.ItemManager.GamePass.gameChecker.ItemNode, false);
            // Being the last sibling, the piece is drawn above the other children of the board's
            // item node.
            transform.SetAsLastSibling();
            transform.localScale = Vector3.one;
        }

        //是否所有的栅格  都有对应的预计棋盘方块
        public bool CheckGridFounding()
        {
            foreach (ItemGrid tempgrid in GridDic.Values)
            {
                // An empty GridDic falls through and returns true.
                if(tempgrid.TargetGrid == null)
                {
                    return false;
                }
            }
            return true;
        }

        //下落
        public void Drop()
        {
            ItemNode.IsFun = false;
            // The owning tray node is hidden and stops forwarding input while the piece sits on
            // the board.
            ItemNode.gameObject.SetActive(false);
            IsFounding = true;

            //设置回到之前的位置（因为手指点击拖动时方块会比手指冒头）
            Vector3 offset = Vector3.zero;
            float dis = 0f;
            foreach (ItemGrid tempgrid in GridDic.Values)
            {
                if (tempgrid.TargetGrid != null)
                {
                    // The first cell that has a target drives the snap: the other targets were
                    // laid out by the same offsets, so one translation aligns every cell.
                    // Normalizing and then multiplying by the distance rebuilds the same vector,
                    // and with no target the offset stays zero and the piece does not move.
                    offset = tempgrid.TargetGrid.transform.position - tempgrid.transform.position;
                    offset.Normalize();
                    dis = Vector3.Distance(tempgrid.transform.position, tempgrid.TargetGrid.transform.position);
                    break;
                }
            }
            transform.position += offset * dis;

            //修改状态
            foreach (ItemGrid tempgrid in GridDic.Values)
            {
                // Each cell hides its board cell's image and lights itself.
                tempgrid.Drop();
            }

            //下落动画
            this.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f),0.3f).OnComplete(delegate {
                this.transform.DOScale(Vector3.one,0.2f);
            });
        }

        //方块取消下落
        public void UnDrop()
        {
            ItemNode.gameObject.SetActive(true);
            ItemNode.IsFun = true;
            IsFounding = false;

            foreach (ItemGrid tempgrid in GridDic.Values)
            {
                tempgrid.UnDrop();
            }
        }

        //清理方格子
        private void ClearGridDic()
        {
            // Existing cell objects are destroyed and the dictionary is reused; on first use a new
            // one is created, and Clear then empties it either way.
            if (GridDic != null)
            {
                foreach (ItemGrid tempitemgrid in GridDic.Values)
                {
                    GameObject.Destroy(tempitemgrid.gameObject);
                }
            }
            else
            {
                GridDic = new Dictionary<Vector2Int, ItemGrid>();
            }
            GridDic.Clear();
        }

        //设置方块信息
        public void SetPerporty(ItemNode _itemNode, List<GridInfo> _gridConfig)
        {
            this.ItemNode = _itemNode;
            ClearGridDic();

            //需要额外占据的方格尺寸
            Vector2Int offsetSize = SearchMinGridDim(_gridConfig);
            Vector2Int maxSize = SearchMaxGridDim(_gridConfig);
            // Example: cells at (2,3), (3,3) and (3,4) give min (2,3), max (3,4) and size (1,1), a
            // 2x2-cell box.
            Vector2Int size = maxSize - offsetSize;

            //根据格子数设置对应尺寸
            itemSize.x = ItemNode.ItemManager.GamePass.Main.Record.GridSize.x * (size.y + 1);
            // Width follows the column count (y) and height the row count (x), matching the
            // board's orientation.
            itemSize.y = ItemNode.ItemManager.GamePass.Main.Record.GridSize.y * (size.x + 1);
            GetComponent<RectTransform>().sizeDelta = itemSize;

            // Half-size offsets up and to the left of the local origin; each cell center is placed
            // from this corner.
            Vector3 origPos= new Vector3(itemSize.x * -0.5f, itemSize.y * 0.5f);

            //生成对应坐标的数据集
            Dictionary<Vector2Int, GridInfo> posInfoDic = new Dictionary<Vector2Int, GridInfo>();
            for (int i = 0; i < _gridConfig.Count; i++)
            {
                // Dictionary.Add throws when two configured cells share the same Dim.
                posInfoDic.Add(_gridConfig[i].Dim - offsetSize,_gridConfig[i]);
            }

            //创建整个网格内的坐标
            for (int i = 0; i <= maxSize.x; i++)
            {
                for (int j = 0; j <= maxSize.y; j++)
                {
                    Vector2Int applyDim = new Vector2Int(i, j);

                    //如果方格集合里的内容包含坐标i,j
                    if (posInfoDic.ContainsKey(applyDim))
                    {
                        GameObject tempobj = GameObject.Instantiate(GridClone);
                        tempobj.transform.SetParent(transform, false);
                        ItemGrid tempgrid = tempobj.GetComponent<ItemGrid>();
                        GridDic.Add(applyDim, tempgrid);

                        tempgrid.SetProperty(posInfoDic[applyDim]);
                        tempgrid.Item = this;
                        float x = origPos.y - (i * ItemNode.ItemManager.GamePass.Main.Record.GridSize.y + ItemNode.ItemManager.GamePass.Main.Record.GridSize.y * 0.5f);
                        float y = origPos.x + (j * ItemNode.ItemManager.GamePass.Main.Record.GridSize.x + ItemNode.ItemManager.GamePass.Main.Record.GridSize.x * 0.5f);
                        // Row i moves down and column j moves right by whole cells, plus half a
                        // cell to reach the center. Example: with GridSize 60 and a 2x2 piece,
                        // origPos is (-60,60) and cell (1,0) lands at (-30,-30).
                        tempgrid.transform.localPosition = new Vector3(y, x, 0);

                        tempgrid.SetSize(ItemNode.ItemManager.GamePass.Main.Record.GridSize);
                        
                        // Every cell gets the same handlers, so pressing any cell drags the whole
                        // piece.
                        UGUIEventListenerContainDrag.Get(tempgrid.gameObject, "BtnClick").onDown = OnPointDown;
                        UGUIEventListenerContainDrag.Get(tempgrid.gameObject, "BtnClick").onUp = OnPointUp;
                    }
                }
            }
        }

        //搜索方块最小占用坐标
        private Vector2Int SearchMinGridDim(List<GridInfo> _gridConfig)
        {
            // The minimum starts from CheckerDim, so only coordinates below the board size can
            // lower it.
            Vector2Int practialDimSize = ItemNode.ItemManager.GamePass.Main.Record.CheckerDim;
            for (int i = 0; i < _gridConfig.Count; i++)
            {
                if (_gridConfig[i].Dim.x < practialDimSize.x)
                {
                    practialDimSize.x = _gridConfig[i].Dim.x;
                }
                if (_gridConfig[i].Dim.y < practialDimSize.y)
                {
                    practialDimSize.y = _gridConfig[i].Dim.y;
                }
            }
            return practialDimSize;
        }

        //搜索方块最大占用坐标
        private Vector2Int SearchMaxGridDim(List<GridInfo> _gridConfig)
        {
            // The maximum starts from zero, so the result is never negative.
            Vector2Int practialDimSize = Vector2Int.zero;
            for (int i = 0; i < _gridConfig.Count; i++)
            {
                if (_gridConfig[i].Dim.x > practialDimSize.x)
                {
                    practialDimSize.x = _gridConfig[i].Dim.x;
                }
                if (_gridConfig[i].Dim.y > practialDimSize.y)
                {
                    practialDimSize.y = _gridConfig[i].Dim.y;
                }
            }
            return practialDimSize;
        }
    }
}
