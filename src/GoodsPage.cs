/*
 * Rebuilds a shop page's entry list and orders the entries on screen. RefershShopItemList destroys
 * the previous entries and instantiates one prefab per ShopItem. It fills each one through
 * InitShopItem and then CommonItem, and calls RankItemSort, which sets sibling indices from each
 * entry's Seqencing value.
 */
using System.Collections.Generic;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using System;
using XLua;

[Hotfix]
public class GoodsPage : MonoBehaviour
{
	public StoreNode storeNode;
	public GameObject ItemPrefab;
    public GameObject payTypePrefabItem;
    public Transform ItemParent;
    public Sprite[] itemSprite;
	public BaseType Type;

	/// <summary>
	/// Created lazily by ClearGoodsList, which every refresh calls first.
	/// </summary>
	private List<CommonItemInfo> goodsList;

	/// <summary>
	/// Refershs the shop item list.
	/// </summary>
	/// <param name="shopItems">Shop items.</param>
	public void RefershShopItemList(List<ShopItem> shopItems)
	{
		ClearGoodsList();
        int sort = 0;
		for (int i = 0; i < shopItems.Count; i++)
        {
            GameObject go = Instantiate(ItemPrefab, ItemParent);
            CommonItemInfo commonItem = go.GetComponent<CommonItemInfo>();
            commonItem.InitShopItem(shopItems[i]);
            commonItem.CommonItem(shopItems[i].purchaseItem, itemSprite);

			goodsList.Add(commonItem);

			RankItemSort(goodsList, ref sort);
		}
    }

	/// <summary>
	/// Ranks the item sort.
	/// </summary>
	/// <param name="rankList">Rank list.</param>
	/// <param name="sort">Sort.</param>
	void RankItemSort(List<CommonItemInfo> rankList, ref int sort){
		List<CommonItemInfo> goodsList = new List<CommonItemInfo>();
		List<CommonItemInfo> Tlist = new List<CommonItemInfo>();
		// -1 marks that no key has been read yet; the first entry replaces it.
		int maxSort = -1;
		for (int i = 0; i < rankList.Count; i++)
		{
            if (maxSort == -1)
            {
                maxSort = rankList[i].Seqencing;
            }

            if (rankList[i].Seqencing > maxSort)
            {
                maxSort = rankList[i].Seqencing;
            }

            goodsList.Add(rankList[i]);
		}

		if (goodsList.Count > 0)
		{
			// Keys are visited from 0 up to the largest, and equal keys keep list order. For
			// example, keys 2, 0, 2 give the order second, first, third. Entries with a negative
			// key are never repositioned.
			for (int i = 0; i <= maxSort; i++)
			{
				Tlist.Clear();
				for (int j = 0; j < goodsList.Count; j++)
				{
					if (goodsList[j].Seqencing == i)
					{
						Tlist.Add(goodsList[j]);
					}
				}

				for (int j = 0; j < Tlist.Count; j++)
				{
					Tlist[j].transform.SetSiblingIndex(sort);
					sort++;
				}
			}
		}
	}

    /// <summary>
    /// Clears the goods list.
    /// </summary>
	public void ClearGoodsList()
    {
        if (goodsList != null)
        {
            for (int i = 0; i < goodsList.Count; i++)
            {
                Destroy(goodsList[i].gameObject);
            }
        }
        else
        {
            // The first call only creates the list; later calls destroy each entry's GameObject
            // before emptying it.
            goodsList = new List<CommonItemInfo>();
        }
        goodsList.Clear();
    }
}
