/*
 * Keeps Game5 round state. RefreshRoundData picks the round's config, and
 * RefreshCurrentRoundTargetItems then refreshes the map and marks currentConfig.targetCount
 * distinct random items as targets. The target refresh reads currentConfig, so RefreshRoundData
 * has to run first.
 */
using System;
using System.Collections.Generic;
using LitJson;
using protocol;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class Game5CheckPointDataModel : GameCheckPointDataModel
{
    public Game5RoundConfig currentConfig;
    private List<Game5RoundConfig> gameRoundList;
    private Game5Page page;

    public Game5CheckPointDataModel(GameConfig config, Game5Page page) : base(config)
    {
        this.page = page;
        this.gameRoundList = config.Game5Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public void RefreshCurrentRoundTargetItems()
    {
        page.map.currentTargetItems.Clear();
        List<Game5Item> allItems = page.map.RefreshMapData();
        // A copy of the first mapRow * mapColumn items, such as 12 on a 3x4 map, so removing picks
        // leaves the map's own list unchanged.
        List<Game5Item> randomItems = new List<Game5Item>(allItems.GetRange(0, page.map.gmm.mapRow * page.map.gmm.mapColumn));
        for (int i = 0; i < currentConfig.targetCount; i++)
        {
            Game5Item targetItem = randomItems[UnityEngine.Random.Range(0, randomItems.Count)];
            targetItem.SetTarget();
            page.map.currentTargetItems.Add(targetItem);
            // Removing each pick keeps targets distinct, so targetCount must not exceed the pool
            // size.
            randomItems.Remove(targetItem);
        }
    }

    private Game5RoundConfig GetTargetConfig(int round)
    {
        // Rounds are 1-based: round 1 reads index 0, values at or below 0 clamp to the first
        // config, and a round past the list end makes the indexer throw.
        round--;
        if (round < 0)
        {
            round = 0;
        }

        return gameRoundList[round];
    }
}
