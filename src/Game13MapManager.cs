/*
 * Builds the Game13 grid for the current round. RefreshMapData first destroys the previous cells.
 * It then sizes this RectTransform and the GridLayoutGroup from GameMap's model and instantiates
 * one prefab copy per row-column pair. The same list instance is returned on every call, so a
 * caller holding it sees it emptied and refilled on the next call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game13MapManager : MonoBehaviour
{
    public Game13Page page;
    GameMapModel gmm;
    public Game13Item game13ItemPf;
    public GridLayoutGroup gridGroup;
    public Vector2 Gridsize;
    List<Game13Item> allItems = new List<Game13Item>();
    GameMap gameMap;
    void Start()
    {
        // gameMap is only created here, so RefreshMapData depends on Start having run first.
        gameMap = new GameMap();
    }

    public List<Game13Item> RefreshMapData()
    {
        ClearItem();
        gmm = gameMap.GetTargetMapData(page.game13DataModel.currentConfig.mapConfigId);
        transform.GetComponent<RectTransform>().sizeDelta = gmm.mapSize;
        Gridsize = new Vector2(gmm.cellSizeWidth, gmm.cellSizeHeight);
        gridGroup.cellSize = Gridsize;
        gridGroup.spacing = new Vector2(gmm.cellSpacingWidth, gmm.cellSpacingHeight);
        gridGroup.constraintCount = gmm.mapColumn;

        // The column count feeds constraintCount above; a map of 3 rows by 4 columns, for example,
        // creates 12 cells.
        for (int i = 0; i < gmm.mapRow * gmm.mapColumn; i++)
        {
            var item = Instantiate<Game13Item>(game13ItemPf, gridGroup.transform);
            allItems.Add(item);
        }
        return allItems;
    }

    void ClearItem()
    {
        if (allItems == null)
        {
            allItems = new List<Game13Item>();
        }
        else
        {
            for (int i = 0; i < allItems.Count; i++)
            {
                // Destroy removes the objects at the end of the frame, while the list itself is
                // cleared immediately below.
                Destroy(allItems[i].gameObject);
            }
        }

        allItems.Clear();
    }
}
