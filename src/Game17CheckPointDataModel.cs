/*
 * Game 17's data model keeps the round list from the game config. Whenever the base refreshes
 * round data, it stores the matching entry as currentConfig, which the page and map manager read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Assertions;
using System.Collections.Generic;
using LitJson;
using protocol;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class Game17CheckPointDataModel : GameCheckPointDataModel
{
    private List<Game17RoundConfig> gameRoundList;         //关卡数据集合
    public Game17RoundConfig currentConfig;

    public Game17CheckPointDataModel(GameConfig config,Game17Page page) : base(config)
    {
        gameRoundList = config.Game17Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    private Game17RoundConfig GetTargetConfig(int round)
    {
        // Rounds count from 1; round 0 or below clamps to the first entry, while a round past the
        // end makes the list indexer throw.
        round--;
        if (round < 0)
            round = 0;
        return gameRoundList[round];
    }
}
