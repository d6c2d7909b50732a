/*
 * Builds the map layouts for the current game from a JSON config named after GameID. Each layout
 * is scaled so that its full width, including margins, fills the canvas width minus screenSpace on
 * both sides. All entries are read once in the constructor and then fetched by 1-based position.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using XLua;

  [Hotfix]
public class GameMap
{
    List<GameMapModel> gameMapModels;
    int repairSpace = 30;//修剪后的宽度(基于16:9,1920的大小),强制对所有配置进行缩放
    int screenSpace = 50;

    //初始化
    public GameMap()
    {
        gameMapModels = new List<GameMapModel>();

        Init();
    }

    void Init()
    {
        JsonData jsonData = BundleManager.Instance.GetJsonData("Game" + GameManager.Instance.GameID + "MapConfig",
            PageManager.Instance.CurrentPage.GetType().ToString());

        for (int i = 0; i < jsonData.Count; i++)
        {
            GameMapModel model = new GameMapModel();
            // A missing key falls back to an empty string, which int.Parse and float.Parse reject
            // with a FormatException, so every entry needs every key.
            model.id = System.Int32.Parse(jsonData[i].TryGetString("Id", ""));
            model.mapRow = System.Int32.Parse(jsonData[i].TryGetString("MapRow", ""));
            model.mapColumn = System.Int32.Parse(jsonData[i].TryGetString("MapColumn", ""));
            model.cellSizeWidth = float.Parse(jsonData[i].TryGetString("CellSizeWidth", ""));
            model.cellSizeHeight = float.Parse(jsonData[i].TryGetString("CellSizeHeight", ""));
            model.cellSpacingWidth = float.Parse(jsonData[i].TryGetString("CellSpacingWidth", ""));
            model.cellSpacingHeight = float.Parse(jsonData[i].TryGetString("CellSpacingHeight", ""));
            // MapSize overwrites the shared field for each entry, so after the loop repairSpace
            // holds the last entry's value.
            repairSpace = int.Parse(jsonData[i].TryGetString("MapSize", ""));

            float totalHeight = model.mapRow * model.cellSizeHeight + (model.mapRow - 1) * model.cellSpacingHeight + repairSpace * 2;
            float totalWidth = model.mapColumn * model.cellSizeWidth + (model.mapColumn - 1) * model.cellSpacingWidth + repairSpace * 2;
            // With a canvas width of 1920: 4 columns of 200 with spacing 10 and MapSize 40 give
            // totalWidth 800 + 30 + 80 = 910, so scale = 1820 / 910 = 2.
            float scale = (PageManager.canvasWidth - screenSpace * 2) / totalWidth;//满铺地图

            totalWidth = totalWidth * scale;
            totalHeight = totalHeight * scale;
            
            // mapSize includes the scaled border, but the border itself is not stored on the
            // model.
            model.mapSize = new Vector2(totalWidth, totalHeight);

            model.cellSizeWidth = model.cellSizeWidth * scale;
            model.cellSizeHeight = model.cellSizeHeight * scale;
            model.cellSpacingWidth = model.cellSpacingWidth * scale;
            model.cellSpacingHeight = model.cellSpacingHeight * scale;
            gameMapModels.Add(model);
        }
    }

    //获得目标地图数据
    public GameMapModel GetTargetMapData(int index)
    {
        // Index 1 returns the first entry, and 0 or a value above the count throws
        // ArgumentOutOfRangeException. The entry's position in the config decides the result, not
        // its id.
        index = index - 1;
        return gameMapModels[index];
    }
}

public class GameMapModel
{
    public int id;//编号
    public int mapRow;//地图行
    public int mapColumn;//地图列
    public float cellSizeWidth;//单元格宽度
    public float cellSizeHeight;//单元格高度
    public float cellSpacingWidth;//单元格间距宽
    public float cellSpacingHeight;//单元格间距高
    public Vector2 mapSize;
}
