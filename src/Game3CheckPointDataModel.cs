/*
 * Builds the data for each round of this game: it picks the round's config from the game config
 * and draws a random set of unique sprite-and-color combinations from the page's sprites and
 * colors. RefreshRoundData has to run before GetCurrentRoundAllItem, because the latter reads
 * currentConfig. GetCurrentRoundAllItem also refills allColors, and tiles read allColors later
 * when they recolor themselves during exchanges.
 */
using System.Collections.Generic;
using protocol;
using System;
using LitJson;
using XLua;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Hotfix]
public class Game3CheckPointDataModel : GameCheckPointDataModel
{
    public Game3RoundConfig currentConfig;
    /// <summary>
    /// Holds the colors kept for the current round. Each GetCurrentRoundAllItem call rebuilds it,
    /// and Game3Item.ChangeColor draws new colors from it.
    /// </summary>
    public List<Color> allColors;

    private List<Game3RoundConfig> gameRoundList;
    private Game3Page page;
    public Game3CheckPointDataModel(GameConfig config, Game3Page page) : base(config)
    {
        this.page = page;
        gameRoundList = config.Game3Round;
    }
    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public List<Game3ItemModel> GetCurrentRoundAllItem()
    {
        List<Sprite> currentRoundAllSprites = new List<Sprite>();
        currentRoundAllSprites.AddRange(page.sprites);
        // Random sprites are removed until elementShapeCount remain. For example, 8 sprites with
        // elementShapeCount 5 gives 3 removals. A zero or negative difference skips the loop.
        int spriteRemoveCount = currentRoundAllSprites.Count - currentConfig.elementShapeCount;
        for (int i = 0; i < spriteRemoveCount; i++)
        {
            currentRoundAllSprites.RemoveAt(Random.Range(0, currentRoundAllSprites.Count));
        }
        allColors = new List<Color>();
        allColors.AddRange(page.colors);
        int colorRemoveCount = allColors.Count - currentConfig.elementColorCount;
        for (int i = 0; i < colorRemoveCount; i++)
        {
            allColors.RemoveAt(Random.Range(0, allColors.Count));
        }

        // Every kept color is paired with every kept sprite, so each pair is distinct. For
        // example, 4 colors × 5 sprites gives 20 combinations.
        List<Game3ItemModel>  currentRoundAllModule = new List<Game3ItemModel>();
        for (int i = 0; i < allColors.Count; i++)
        {
            for (int j = 0; j < currentRoundAllSprites.Count; j++)
            {
                Game3ItemModel model = new Game3ItemModel();
                model.sprite = currentRoundAllSprites[j];
                model.color = allColors[i];
                currentRoundAllModule.Add(model);
            }
        }

        // The combinations are cut down at random to elementCount. For example, 20 combinations
        // with elementCount 12 gives 8 removals.
        int index = currentRoundAllModule.Count - currentConfig.elementCount;
        for (int i = 0; i < index; i++)
        {
            currentRoundAllModule.RemoveAt(Random.Range(0,currentRoundAllModule.Count));
        }
        return currentRoundAllModule;
    }



    private Game3RoundConfig GetTargetConfig(int round)
    {
        // Round numbers start at 1, so round 1 reads index 0. Zero or negative rounds are clamped
        // to index 0.
        round -= 1;
        if (round < 0)
        {
            round = 0;
        }
        return gameRoundList[round];
    }
}
