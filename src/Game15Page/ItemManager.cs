/*
 * Builds and tracks the draggable pieces: GenItemNode rescales the cell size to the canvas, groups
 * the active cells of a level's GridList by GroupID and creates one ItemNode per group under a
 * grid layout. The node list is then queried to find a piece by group, to pick the first
 * unfinished one for help, and to tell whether every piece is done. GridInfo parses one GridList
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using System;
using LitJson;
using XLua;
using protocol;

namespace Game15Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ItemManager : MonoBehaviour
    {
        public Game15Pass GamePass;

        public GameObject ItemNodeClone;
        public GridLayoutGroup ItemNodeLayout;
        public Vector2 ItemSize;
        public Vector2Int MaxDimItem;

        public Vector3 ItemScale;

        /// <summary>
        /// Null until the first GenItemNode call.
        /// </summary>
        Vector2? baseItemSize;

        List<ItemNode> ItemNodeList;

        public void LoadAndRest()
        {
            ItemNodeLayout.cellSize = ItemSize;
        }

        public void ClearItemNodeList()
        {
            // The list is created on first use; later calls destroy both each item and its node
            // object before emptying it.
            if (ItemNodeList == null)
            {
                ItemNodeList = new List<ItemNode>();
            }
            else
            {
                for (int i = 0; i < ItemNodeList.Count; i++)
                {
                    Destroy(ItemNodeList[i].Item.gameObject);
                    Destroy(ItemNodeList[i].gameObject);
                }
            }
            ItemNodeList.Clear();
        }

        public void GenItemNode(JsonData _gridConfig)
        {
            ClearItemNodeList();
            MaxDimItem = Vector2Int.zero;

            // ItemSize is scaled from the size it had on the first call, so repeated calls to
            // GenItemNode do not compound the factor, e.g. 100 at scale 0.8 stays 80.
            if (!baseItemSize.HasValue)
            {
                baseItemSize = ItemSize;
            }
            ItemSize.x = baseItemSize.Value.x * PageManager.canvasWidthScale;
            ItemSize.y = baseItemSize.Value.y * PageManager.canvasWidthScale;
            ItemNodeLayout.cellSize = ItemSize;

            // Ratio of item cell size to the checker's size per axis, e.g. 80 over 100 gives a
            // scale of 0.8.
            ItemScale = new Vector3(ItemSize.x / GamePass.gameChecker.CheckerSize.x, ItemSize.y / GamePass.gameChecker.CheckerSize.y, 1f);

            Dictionary<int, List<GridInfo>> Groups = EliminateDisableGrid(_gridConfig);

            // One node is made per distinct GroupID with at least one active cell, and each starts
            // unselected.
            foreach (var group in Groups.Keys)
            {
                GameObject go = Instantiate(ItemNodeClone);
                go.transform.SetParent(ItemNodeLayout.transform, false);

                ItemNode _item = go.GetComponent<ItemNode>();
                _item.SetPerporty(this, group, Groups[group]);
                _item.Item.UnSelect();

                ItemNodeList.Add(_item);
            }
        }

        /// <summary>
        /// True only if every node reports done, so an empty list also counts as done.
        /// </summary>
        public bool ChangeDone()
        {
            for (int i = 0; i < ItemNodeList.Count; i++)
            {
                if (ItemNodeList[i].ChangeDone() != true)
                {
                    return false;
                }
            }
            return true;
        }

        ItemNode SearchItemNode(int _groupID)
        {
            for (int i = 0; i < ItemNodeList.Count; i++)
            {
                if (ItemNodeList[i].GroupID == _groupID)
                {
                    return ItemNodeList[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Inactive cells are dropped and the rest grouped by GroupID, e.g. active cells in groups
        /// 1, 1 and 3 give two lists of sizes 2 and 1.
        /// </summary>
        Dictionary<int, List<GridInfo>> EliminateDisableGrid(JsonData _gridConfig)
        {
            Dictionary<int, List<GridInfo>> _dic = new Dictionary<int, List<GridInfo>>();
            for (int i = 0; i < _gridConfig.Count; i++)
            {
                GridInfo _info = new GridInfo(_gridConfig[i]);
                if (_info.IsActive)
                {
                    if (!_dic.ContainsKey(_info.GroupID))
                    {
                        _dic.Add(_info.GroupID, new List<GridInfo>());
                    }
                    _dic[_info.GroupID].Add(_info);
                }
            }
            return _dic;
        }

        /// <summary>
        /// Returns the first node in list order that is not done, or null once all are done; OnHelp
        /// uses it to pick which piece to place.
        /// </summary>
        public ItemNode GetUseItemNode()
        {
            for (int i = 0; i < ItemNodeList.Count; i++)
            {
                if (ItemNodeList[i].ChangeDone() != true)
                {
                    return ItemNodeList[i];
                }
            }
            return null;
        }
        public ItemNode GetItemNode(int groupID)
        {
            for (int i = 0; i < ItemNodeList.Count; i++)
            {
                if (ItemNodeList[i].GroupID == groupID)
                {
                    return ItemNodeList[i];
                }
            }
            return null;
        }
    }

    public class GridInfo
    {
        public Vector2Int Dim;
        public bool IsActive;
        public int GroupID;
        public Color GridColor;
        public GridInfo(JsonData _config)
        {
            // Dim is "x,y", e.g. "2,3" becomes (2,3); GroupID is read from its string form.
            string[] num = _config["Dim"].ToString().Split(',');
            Dim = new Vector2Int(int.Parse(num[0]), int.Parse(num[1]));
            GroupID = int.Parse(_config["GroupID"].ToString());

            // Only the exact string "1" marks a cell active; anything else leaves it inactive.
            if (_config["Active"].ToString() == "1")
            {
                IsActive = true;
            }
            else
            {
                IsActive = false;
            }

            // Color is four comma-separated floats in r,g,b,a order and is read only for active
            // cells, so inactive ones keep the default color.
            if (IsActive)
            {
                string[] color = _config["Color"].ToString().Split(',');
                GridColor = new Color(float.Parse(color[0]), float.Parse(color[1]), float.Parse(color[2]), float.Parse(color[3]));
            }
        }
    }
}
