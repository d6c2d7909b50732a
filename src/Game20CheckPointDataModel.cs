/*
 * Keeps the round config list for another game and resolves the current round's config whenever
 * the base class refreshes round data.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game20CheckPointDataModel : GameCheckPointDataModel
{
    List<Game20RoundConfig> gameRoundList = null;

    public Game20RoundConfig currentConfig;

    public Game20CheckPointDataModel(GameConfig config, Game20Page g2p) : base(config)
    {
        gameRoundList = config.Game20Round;
    }


    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public Game20RoundConfig GetTargetConfig(int round)
    {
        // Round 1 and round 0 both map to entry 0; a round past the end of the list throws.
        round--;//protocol返回的roundNumber是步数
        if (round < 0)
        {
            round = 0;
        }
        return gameRoundList[round];
    }
}
