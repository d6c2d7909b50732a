/*
 * A tray slot that creates one Item from a prefab, records its group ID and forwards pointer down
 * and up on itself to that Item while IsFun is true. SetPerporty must run before any input: it
 * sets ItemManager, builds the Item, which reads ItemManager through this node, and then binds the
 * listeners. ChangeDone reports whether the Item has been dropped onto the board.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace Game15Page
{
    [XLua.Hotfix]	//热更新标记：无状态Class
    public class ItemNode : MonoBehaviour
    {
        public ItemManager ItemManager;
        public int GroupID; //组ID
        public GameObject ItemClone; //混合节点预制体
        public Item Item; //方块
        /// <summary>
        /// Cleared by Item.Drop and set again by Item.UnDrop, so presses on this node are ignored
        /// while its piece is placed.
        /// </summary>
        public bool IsFun;
        private void BindListener()
        {
            UGUIEventListenerContainDrag.Get(gameObject, "BtnClick").onDown = OnDown;
            UGUIEventListenerContainDrag.Get(gameObject, "BtnClick").onUp = OnUp;
        }

        private void OnUp(GameObject go)
        {
            if (IsFun)
            {
                Item.OnPointUp(go);
            }
        }

        private void OnDown(GameObject go)
        {
            if (IsFun)
            {
                Item.OnPointDown(go);
            }
        }

        public void SetPerporty(ItemManager _itemManager,int _groupID, List<GridInfo> itemdata)
        {
            //初始化参数
            this.ItemManager= _itemManager;

            GroupID = _groupID;//初始化组ID
            GenItem(itemdata);//初始化方块
            BindListener();
            IsFun = true;
        }

        //初始化方块
        private void GenItem(List<GridInfo> _gridConfig)
        {
            GameObject tempobj = GameObject.Instantiate(ItemClone);
			tempobj.transform.SetParent(transform,false);
            // Zero local position centers the Item on this node, the same spot UnSelect returns it
            // to.
            tempobj.transform.localPosition = Vector3.zero;
            Item = tempobj.GetComponent<Item>();
            Item.SetPerporty(this, _gridConfig);
        }

        //方块是否寻找到对应位置
        public bool ChangeDone()
        {
            return Item.IsFounding;
        }
    }
}
