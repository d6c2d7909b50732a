/*
 * Loads the map layout presets from the Game7MapDataConfig JSON data, using the current page
 * type's name as the second key. GetTargetMapData then returns a random preset that matches both a
 * map config id and a bomb count. Each cell in a layout holds 0 (empty), 1 (bomb) or 2 (target),
 * as read by the map manager.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class Game7MapData {
    public Game7MapData() {
        gmdms = new List<Game7MapDataModel>();
        JsonData jsonData = BundleManager.Instance.GetJsonData("Game7MapDataConfig", PageManager.Instance.CurrentPage.GetType().ToString());
        for (int i = 0; i < jsonData.Count; i++) {
            Game7MapDataModel tmpModel = new Game7MapDataModel();
            tmpModel.mapConfigId = int.Parse(jsonData[i].TryGetString("MapConfigId"));
            tmpModel.bombsNum = int.Parse(jsonData[i].TryGetString("BombsNum"));
            // MapData is a comma-separated list of integers, one per cell in row-major order.
            // int.Parse throws if any field is not numeric.
            tmpModel.mapData = new List<string>(jsonData[i].TryGetString("MapData").Split(',')).ConvertAll(int.Parse);
            gmdms.Add(tmpModel);
        }
    }

    List<Game7MapDataModel> gmdms;

    public Game7MapDataModel GetTargetMapData(int mapConfigId, int bombsNum) {
        List<Game7MapDataModel> gmdmsList = new List<Game7MapDataModel>();
        for (int i = 0; i < gmdms.Count; i++) {
            if (gmdms[i].mapConfigId == mapConfigId && gmdms[i].bombsNum == bombsNum) {
                gmdmsList.Add(gmdms[i]);
            }
        }
        if (gmdmsList.Count > 0) {
            // Random.Range with int bounds excludes the upper bound, so every matching preset can
            // be chosen. It returns null when nothing matches.
            return gmdmsList[UnityEngine.Random.Range(0, gmdmsList.Count)];
        } else {
            return null;
        }
    }
}

public class Game7MapDataModel {
    public int mapConfigId, bombsNum;
    public List<int> mapData;
}
