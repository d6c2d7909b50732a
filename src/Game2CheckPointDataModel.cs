/*
 * Builds the item set for each round of a find-the-lone-item game from the page's sprite and
 * colour groups and the round's Game2RoundConfig. RefreshRoundData must run first so that
 * currentConfig is set before GetCurrentRoundAllItem is called. That method narrows the sprites
 * and colours to random subsets and pairs them into combinations. It then asks SetItemCount for
 * clockwise, anticlockwise and static items in that order. A ref flag shared across those three
 * calls lets at most one group hold an item with num 1. Every other chosen item gets a count of at
 * least 2 from GetRandomNumList, so only one copy stands alone.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class Game2CheckPointDataModel : GameCheckPointDataModel
{
    /// <summary>
    /// 当前配置
    /// </summary>
    public Game2RoundConfig currentConfig;
    /// <summary>
    /// 游戏的轮数列表
    /// </summary>
    private List<Game2RoundConfig> gameRoundList;
    /// <summary>
    /// Page whose sprites and colors lists supply the groups that the config's index lists point
    /// to.
    /// </summary>
    private Game2Page page;

    public Game2CheckPointDataModel(GameConfig config, Game2Page page) : base(config)
    {
        this.page = page;
        this.gameRoundList = config.Game2Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }

    public List<Game2ItemModel> GetCurrentRoundAllItem()
    {
        #region 生成所有item
        // 随机取出本质相同的元素（仅元素本质）
        List<Sprite> dotElements = new List<Sprite>();
        // Sprites from every listed group are pooled, then random ones are removed until
        // spriteCount remain; if the pool is already that small, the removal loop does not run.
        for (int i = 0; i < currentConfig.elementGroupIndex.Count; i++)
        {
            dotElements.AddRange(page.sprites[currentConfig.elementGroupIndex[i]].sprite);
        }
        int elementCount = dotElements.Count - currentConfig.spriteCount;
        for (int i = 0; i < elementCount; i++)
        {
            dotElements.RemoveAt(Random.Range(0, dotElements.Count));
        }

        // 判断生成元素个数最多的颜色组中的颜色数量，通常每组相同
        List<Color> colors = new List<Color>();
        for (int i = 0; i < currentConfig.colorGroupIndex.Count; i++)
        {
            colors.AddRange(page.colors[currentConfig.colorGroupIndex[i]].color);
        }
        // Colours are trimmed the same way, down to colorCount.
        int colorCount = colors.Count - currentConfig.colorCount;
        for (int i = 0; i < colorCount; i++)
        {
            colors.RemoveAt(Random.Range(0, colors.Count));
        }

        // Every colour is paired with every sprite, e.g. 3 sprites and 2 colours give 6
        // combinations.
        List<Game2ItemModel> allItem = new List<Game2ItemModel>();
        // 创建完全相同的item
        for (int z = 0; z < colors.Count; z++)
        {
            for (int j = 0; j < dotElements.Count; j++)
            {
                var newItem = new Game2ItemModel();
                newItem.sprite = dotElements[j];
                newItem.color = colors[z];
                allItem.Add(newItem);
            }
        }
        // Random combinations are dropped until elementTypeCount remain, e.g. 6 down to 4.
        int typeCount = allItem.Count - currentConfig.elementTypeCount;
        for (int i = 0; i < typeCount; i++)
        {
            allItem.RemoveAt(Random.Range(0, allItem.Count));
        }
        #endregion

        // 创建少量item
        List<Game2ItemModel> result = new List<Game2ItemModel>();
        // 该阶段是否单独生成相同的item
        bool isCreatedOnly = false;

        // 生成顺时针itemcount个item
        var newAllItem = new List<Game2ItemModel>();
        // Fresh model objects are made for each rotating set so that setting num or rotation
        // leaves allItem unchanged; the static call below uses allItem itself.
        for (int i = 0; i < allItem.Count; i++)
        {
            var newItem = new Game2ItemModel();
            newItem.sprite = allItem[i].sprite;
            newItem.color = allItem[i].color;
            newItem.rotateType = Game2ItemRotateType.Clockwise;
            newAllItem.Add(newItem);
        }

        // isCreatedOnly is passed by ref so that each later call knows whether the lone item
        // already exists.
        List<Game2ItemModel> rotateItems = SetItemCount(ref isCreatedOnly, newAllItem, Game2ItemRotateType.Clockwise);
        result.AddRange(rotateItems);

        // 生成逆时针itemcount个item
        var newAllItem1 = new List<Game2ItemModel>();
        for (int i = 0; i < allItem.Count; i++)
        {
            var newItem = new Game2ItemModel();
            newItem.sprite = allItem[i].sprite;
            newItem.color = allItem[i].color;
            newItem.rotateType = Game2ItemRotateType.Anticlockwise;
            newAllItem1.Add(newItem);
        }

        List<Game2ItemModel> rotateItems1 = SetItemCount(ref isCreatedOnly, newAllItem1, Game2ItemRotateType.Anticlockwise);
        result.AddRange(rotateItems1);

        // 生成不旋转的item
        List<Game2ItemModel> staticItems = SetItemCount(ref isCreatedOnly, allItem, Game2ItemRotateType.None);
        result.AddRange(staticItems);

        //重新排序
        for (int i = 0; i < result.Count; i++)
        {
            // Each position is swapped with a random position anywhere in the list, which mixes
            // the rotation groups.
            Game2ItemModel tempItem = result[i];
            int temp = Random.Range(0,result.Count);
            result[i] = result[temp];
            result[temp] = tempItem;
        }
        return result;
    }

    private List<Game2ItemModel> SetItemCount(ref bool isCreatedOnly, List<Game2ItemModel> targetItems, Game2ItemRotateType rotateType)
    {
        List<Game2ItemModel> results = new List<Game2ItemModel>();
        int count = 0;
        // 获取准备生成的个数
        switch (rotateType)
        {
            case Game2ItemRotateType.None:
                // The static count is whatever elementCount leaves after both rotating counts,
                // e.g. 9 - 3 - 2 = 4.
                count = currentConfig.elementCount - currentConfig.clockwiseCount - currentConfig.anticlockwise;
                break;
            case Game2ItemRotateType.Clockwise:
                count = currentConfig.clockwiseCount;
                break;
            case Game2ItemRotateType.Anticlockwise:
                count = currentConfig.anticlockwise;
                break;
        }
        // With nothing to make, the shared flag is left untouched for the next call.
        if (count == 0)
        {
            return results;
        }

        // 判断是否单独生成item
        if (isCreatedOnly == false)
        {
            // 旋转方式不为None时以最后准备生成数量与当前目标配置中静止element的数量为参考判断是否单独生成
            if (rotateType != Game2ItemRotateType.None)
            {
                // 2中情况不特殊生成，将会生成至少2个相同的旋转item
                if (currentConfig.elementCount - currentConfig.clockwiseCount - currentConfig.anticlockwise == 1 || count == 2)
                {
                    isCreatedOnly = false;
                }
                else
                {
                    // Otherwise it must take the lone item when it has only 1 item or when exactly
                    // 2 static items exist; in all other cases a coin flip decides.
                    isCreatedOnly = count == 1 || (currentConfig.elementCount - currentConfig.clockwiseCount - currentConfig.anticlockwise) == 2 ? true : Random.value > 0.5f;
                }
            }
            else// 旋转方式为None时都生成单独item
            {
                // The static call runs last, so it takes the lone item whenever neither rotating
                // group did.
                isCreatedOnly = true;
            }

            // The lone item is a random entry with num 1, removed from the pool so it cannot be
            // counted again below.
            if (isCreatedOnly == true)
            {
                // 获取随机index
                int tempIndex = Random.Range(0, targetItems.Count);
                // 生成次数为1的item
                targetItems[tempIndex].num = 1;
                results.Add(targetItems[tempIndex]);
                targetItems.RemoveAt(tempIndex);
                count = count - 1;
            }
        }
        // 剩余数大于1时生成其他item
        if (targetItems.Count > 0 && count > 1)
        {
            // Each remaining kind needs at least 2 copies, so at most count/2 kinds are used, also
            // capped by the pool size; e.g. count 6 allows 1 to 3 kinds.
            int tempMaxCount = Mathf.Min(count / 2, targetItems.Count);
            List<int> randomCounts = GetRandomNumList(count, Random.Range(1, tempMaxCount + 1), isCreatedOnly);
            for (int i = 0; i < randomCounts.Count; i++)
            {
                // The counts go to the first entries of the pool, in order.
                targetItems[i].num = randomCounts[i];
                results.Add(targetItems[i]);
            }
        }
        return results;
    }

    /// <summary>
    /// 获得随机数
    /// </summary>
    /// <param name="surplusCount">目标相加结果</param>
    /// <param name="randomTypeCount">生成的物体种类</param>
    /// <param name="isCreatedOnly"></param>
    /// <returns></returns>
    private List<int> GetRandomNumList(int surplusCount, int randomTypeCount, bool isCreatedOnly)
    {
        List<int> results = new List<int>();
        int tempSurplus = 0;
        for (int i = 0; i < randomTypeCount; i++)
        {
            // 倒数第一步直接生成
            if (i == randomTypeCount - 1)
            {
                // The final part takes whatever is left, so the parts always add up to the
                // original surplusCount.
                results.Add(surplusCount);
            }
            else
            {
                // 本次生成的个数(每种类型最多都具备2个)
                tempSurplus = (surplusCount - (randomTypeCount - 1 - i) * 2);
                // 最后只有2随机类型时，最后一步必须大于1
                int currentCount = 0;
                // With 3 or less available, all of it is taken; otherwise a random amount from 2
                // up to all of it. E.g. 7 gives 2..7, say 4, and the last part then gets 5.
                if (tempSurplus - 2 <= 1)
                {
                    currentCount = tempSurplus;
                }
                else if (tempSurplus > 2)
                {
                    currentCount = Random.Range(2, tempSurplus + 1);
                }
                else
                {
                    currentCount = 2;
                }

                results.Add(currentCount);
                // 计算剩余
                surplusCount = surplusCount - currentCount;
            }
        }
        return results;
    }

    private Game2RoundConfig GetTargetConfig(int round)
    {
        // Rounds are 1-based; 0 or below falls back to the first config.
        round = round - 1;
        if (round < 0) round = 0;
        return gameRoundList[round];
    }
}
