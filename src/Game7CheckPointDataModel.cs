/*
 * Holds round settings for game 7. RefreshRoundData caches the current round's config, and
 * RefreshCurrentRoundTargetItems clears and rebuilds the page map's data.
 */
using protocol;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class Game7CheckPointDataModel : GameCheckPointDataModel
{
    public Game7RoundConfig currentConfig;
    private List<Game7RoundConfig> gameRoundList;
    private Game7Page page;

    public Game7CheckPointDataModel(GameConfig config, Game7Page page) : base(config)
    {
        this.page = page;
        gameRoundList = config.Game7Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);

        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public void RefreshCurrentRoundTargetItems()
    {
        page.map.currentBombItems.Clear();
        page.map.RefreshMapData();
    }

    /// <summary>
    /// Rounds are numbered from 1: round 1 reads index 0, and 0 or below also reads index 0.
    /// </summary>
    private Game7RoundConfig GetTargetConfig(int round)
    {
        round -= 1;
        if (round < 0)
        {
            round = 0;
        }
        return gameRoundList[round];
    }
}
