/*
 * Rebuilds the game 17 tile grid for the current round. Each refresh destroys the previous tiles
 * and reads the map layout for the round's mapConfigId. It then sizes the panel and
 * GridLayoutGroup from that layout and instantiates one tile per cell. It returns its own list,
 * which the page copies.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using protocol;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class Game17MapManager : MonoBehaviour {
    public Game17Page page;
    GameMapModel gmm;
    public Game17Item game17ItemPf;
    public GridLayoutGroup gridGroup;
    public Vector2 Gridsize;
    List<Game17Item> allItems=new List<Game17Item>();
    GameMap gameMap;
    void Start()
    {
        // gameMap is only created here, so RefreshMapData relies on Start having run.
        gameMap = new GameMap();
    }
    public List<Game17Item> RefreshMapData()
    {
        ClearItem();
        gmm = gameMap.GetTargetMapData(page.game17DataModel.currentConfig.mapConfigId);
        transform.GetComponent<RectTransform>().sizeDelta = gmm.mapSize;
        Gridsize = new Vector2(gmm.cellSizeWidth, gmm.cellSizeHeight);
        gridGroup.cellSize = Gridsize;
        gridGroup.spacing = new Vector2(gmm.cellSpacingWidth, gmm.cellSpacingHeight);
        gridGroup.constraintCount = gmm.mapColumn;
        // For example, a 3-row, 4-column map makes 12 tiles.
        for (int i = 0; i < gmm.mapRow * gmm.mapColumn; i++)
        {
            Game17Item gi = GameObject.Instantiate(game17ItemPf, gridGroup.transform);
            allItems.Add(gi);
        }
        return allItems;
    }

    private void ClearItem()
    {
        if (allItems == null)
        {
            allItems = new List<Game17Item>();
        }
        else
        {
            for (int i = 0; i < allItems.Count; i++)
            {
                // Each old tile's GameObject is destroyed before the list is cleared, so no old
                // tile stays in the grid.
                GameObject.Destroy(allItems[i].gameObject);
            }
        }
        allItems.Clear();
    }
}
