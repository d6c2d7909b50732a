/*
 * Runs the board for one round: GameStart builds the checker and pieces from the map entry for the
 * current round, pointer events start and end a drag that Update follows each frame, and each
 * release either settles or returns the piece and then checks whether every piece is placed.
 * OnHelp places the first unplaced piece on its own cells, first removing any piece already linked
 * there.
 */
using UnityEngine;
using DG.Tweening;
using XLua;
using protocol;
using LitJson;

namespace Game15Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game15Pass : MonoBehaviour
    {
        public Game15Page Main;

        public Checker gameChecker;

        public ItemManager ItemManager;

        /// <summary>
        /// True between OnPointDown and OnPointUp; while set, further presses are ignored and
        /// Update moves the selected item.
        /// </summary>
        bool IsDrag;

        Item CurSelectItem;

        private void Update()
        {
            if (IsDrag)
            {
                AutoDrag();
                ChangeItemArea();
            }
        }

        void AutoDrag()
        {
            if (this.CurSelectItem != null)
            {
                // The item follows touch 0 every frame, and the checker then re-tests which cells
                // the item is over.
                this.CurSelectItem.transform.position = InputUtils.GetTouchPosition(0);
            }
        }

        void ChangeItemArea()
        {
            gameChecker.CheckDragRingingArea(CurSelectItem);
        }

        public void LoadRound()
        {
            gameChecker.LoadAndRest();
            ItemManager.LoadAndRest();
        }

        public void GameRoundEnd()
        {
            gameChecker.ClearCheckerGrid();
            ItemManager.ClearItemNodeList();
        }
        void GenPass()
        {
            Game15RoundConfig roundConfig = Main.Record.GetCurRound();
            if (roundConfig == null)
            {
                PageManager.Instance.OpenPage<MainPage>();
                return;
            }
            // Finds the map entry whose PassID equals the round's passID; an unknown round or
            // entry sends the player back to the main page instead of building a board.
            JsonData config = MiscUtils.MathJsonByIndex(Main.GameMapConfig ,roundConfig.passID.ToString(),"PassID");
            if (config == null)
            {
                PageManager.Instance.OpenPage<MainPage>();
                return;
            }
            // Dim is an "x,y" string, e.g. "4,5" gives CheckerDim (4,5), set before the checker
            // and items are built.
            string[] num = config["Dim"].ToString().Split(',');
            Main.Record.CheckerDim = new Vector2Int(int.Parse(num[0]), int.Parse(num[1]));
            gameChecker.GenChecker(config);
            ItemManager.GenItemNode(config["GridList"]);
        }

        public void GameStart()
        {
            GenPass();
        }

        void ChangeItemDrop()
        {
            if (this.CurSelectItem != null)
            {
                // A piece that fits is dropped; one that does not is undropped and deselected, and
                // completion is checked even when nothing was selected.
                if (this.CurSelectItem.CheckGridFounding())
                {
                    CurSelectItem.Drop();
                }
                else
                {
                    CurSelectItem.UnDrop();
                    CurSelectItem.UnSelect();
                }
            }
            ChangeDone();
        }

        void ChangeDone()
        {
            if (ItemManager.ChangeDone())
            {
                // RightAction fires only when every item node reports done.
                this.Main.RightAction();
            }
        }

        public void OnPointUp(Item _Item)
        {
            IsDrag = false;
            ChangeItemDrop();

            CurSelectItem = null;
        }
        public void OnPointDown(Item _Item)
        {
            if (IsDrag) return;
            CurSelectItem = _Item;
            _Item.OnSelect();
            IsDrag = true;
        }

        public void OnHelp()
        {
            //获取正在使用的ItemNode
            ItemNode node = ItemManager.GetUseItemNode();

            if (node != null)
            {
                //1.清空目标对象的当前位置以及预放置
                foreach (var _itemgrid in node.Item.GridDic.Values)
                {
                    // Every target cell is cleared of its current occupant before any new link is
                    // written in the second loop.
                    CheakerGrid grid = gameChecker.GetCheckerGrid(_itemgrid.Dim);
                    if (grid != null && grid.TargetItemGrid != null)
                    {
                        ItemNode targetNode = ItemManager.GetItemNode(grid.TargetItemGrid.GroupID);

                        if (targetNode != null)
                        {
                            targetNode.Item.UnDrop();
                            targetNode.Item.UnSelect();
                        }
                    }

                }

                //2.填充Checker的指向关系
                foreach (var _itemgrid in node.Item.GridDic.Values)
                {
                    CheakerGrid grid = gameChecker.GetCheckerGrid(_itemgrid.Dim);
                    if (grid != null)
                    {
                        // Each item cell and the checker cell with the same Dim are linked both
                        // ways, and after the loop the piece is selected and dropped.
                        _itemgrid.TargetGrid = grid;
                        grid.TargetItemGrid = _itemgrid;
                    }
                }

                node.Item.OnSelect();
                node.Item.Drop();
            }
        }
    }
}
