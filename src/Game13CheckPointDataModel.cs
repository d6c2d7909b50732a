/*
 * Tracks the Game13 round configuration: the constructor caches the Game13Round list from the game
 * config, and each RefreshRoundData call selects the entry for the requested round.
 */
using System.Collections.Generic;
using protocol;
using XLua;

[Hotfix]
public class Game13CheckPointDataModel : GameCheckPointDataModel
{
    public Game13RoundConfig currentConfig;
    private List<Game13RoundConfig> gameRoundList;
    public Game13CheckPointDataModel(GameConfig config, Game13Page page) : base(config)
    {
        gameRoundList = config.Game13Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    private Game13RoundConfig GetTargetConfig(int round)
    {
        // Round numbers are 1-based, so round 3 reads index 2; a round of 0 or below clamps to the
        // first entry.
        round -= 1;
        if (round < 0)
        {
            round = 0;
        }

        return gameRoundList[round];
    }
}
