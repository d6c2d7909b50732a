/*
 * Runs game 17: each board shows a target number and a grid of tiles. formTargetCount of those
 * tiles hold distinct parts that add up to the target, and the rest hold distractors.
 * CreateNumGroup picks the target, splits it with GetNumGroup, adds distractors with
 * GetInterfereNumGroup and places every number on a random tile; it runs at round start and
 * whenever the right or wrong icon's scale animation ends. Game17Item taps raise numberSum, and
 * CheckSurplusNum decides whether the target can still be reached. It leaves in surplusFormItems
 * the tiles that the hint and wrong animations highlight, and isPlaying gates taps.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using UnityEngine.UI;

using protocol;
using DG.Tweening;
using XLua;
using System.Linq;

[Hotfix(HotfixFlag.Stateless)]
public class Game17Page : GamePageBase
{
    [HideInInspector]
    public Game17CheckPointDataModel game17DataModel;
    
    public GameObject rightIcon;
    public GameObject wrongIcon;
    public List<Sprite> sprites = new List<Sprite>();
    [HideInInspector]
    public bool isPlaying = false;
    /// <summary>
    /// Sum of the tiles tapped on the current board; CreateNumGroup sets it back to 0.
    /// </summary>
    public int numberSum = 0;
    public int currentTargetNum;
    public Text targetNumTxt;
    [HideInInspector]
    List<int> formNumGroup = new List<int>();
    [HideInInspector]
    public List<Game17Item> currentTargetItems = new List<Game17Item>();
    /// <summary>
    /// Starts as the tiles holding the planned parts. CheckSurplusNum later overwrites it with the
    /// combination it last tried, and the wrong and help animations play on it.
    /// </summary>
    List<Game17Item> surplusFormItems = new List<Game17Item>();
    /// <summary>
    /// Tiles that have not yet been given a number on this board.
    /// </summary>
    List<Game17Item> allSurplusItems = new List<Game17Item>();
    public Game17MapManager mapManager;
    public override void Init()
    {
        base.Init();
        // Whichever icon finishes its scale animation starts the next board.
        rightIcon.GetComponent<CommonAnimation>().scaleEndAction = CreateNumGroup;
        wrongIcon.GetComponent<CommonAnimation>().scaleEndAction = CreateNumGroup;
    }


    void CreateNumGroup()
    {
        numberSum = 0;
        // Once failures exceed the limit no new board is built, though numberSum has already been
        // reset.
        if (game17DataModel.currentFailCount > game17DataModel.maxFailCount) return;
        formNumGroup.Clear();
        currentTargetItems.Clear();
        surplusFormItems.Clear();
        allSurplusItems.Clear();
        // Fresh tiles all start hidden, so any tile not given a number stays blank.
        allSurplusItems.AddRange(mapManager.RefreshMapData());
        for (int i = 0; i < allSurplusItems.Count; i++)
        {
            allSurplusItems[i].Hide();
        }
        // Random.Range with ints excludes the maximum, hence the +1 so that targetMax can be
        // drawn.
        currentTargetNum = UnityEngine.Random.Range(game17DataModel.currentConfig.targetMin, game17DataModel.currentConfig.targetMax + 1);
        // n distinct positive parts need a sum of at least n(n+1)/2, for example 6 for 3 parts; a
        // smaller target falls back to targetMax.
        if (currentTargetNum < ((game17DataModel.currentConfig.formTargetCount + 1) * game17DataModel.currentConfig.formTargetCount / 2))
        {
            currentTargetNum = game17DataModel.currentConfig.targetMax;
        }
        targetNumTxt.text = currentTargetNum.ToString();
        GetNumGroup(currentTargetNum, game17DataModel.currentConfig.formTargetCount);
        GetInterfereNumGroup(game17DataModel.currentConfig.interfereCount);
        // The parts come first in formNumGroup and the distractors after, so the first
        // formTargetCount tiles created form the starting hint set.
        for (int i = 0; i < formNumGroup.Count; i++)
        {
            CreateTargetItem(formNumGroup[i]);
            if (i < game17DataModel.currentConfig.formTargetCount)
            {
                surplusFormItems.Add(currentTargetItems[i]);
            }
        }
        isPlaying = true;
    }

    void CreateTargetItem(int num)
    {
        if (allSurplusItems.Count == 0)
        {
            UIUtils.Log("随机生成异常，无法找到合适的目标Item");
            return;
        }
        // A random free tile takes the number and is removed from the free list, so no tile is
        // used twice.
        int index = UnityEngine.Random.Range(0, allSurplusItems.Count);
        Game17Item tempItem = allSurplusItems[index];
        tempItem.Init(num, sprites[UnityEngine.Random.Range(0, sprites.Count)]);
        currentTargetItems.Add(tempItem);
        allSurplusItems.Remove(tempItem);
    }


    /// <summary>
    /// Splits targetNum into formCount distinct positive parts. Each part is drawn near the average
    /// of what is left while leaving enough for the remaining parts, and the last part takes the
    /// remainder. Example, 20 into 3: avge is 6, so draws run from 3 to 8; drawing 5 leaves 15,
    /// which is at least 3. The next avge is 15/3 = 5, so draws run from 3 to 7; drawing 7 leaves
    /// 8, which differs from 7 and is unused. The last part is 8, giving 5, 7, 8.
    /// </summary>
    void GetNumGroup(int targetNum, int formCount)
    {
        // Kept so that a restart can split the original target.
        int total = targetNum;
        for (int i = 0; i < formCount; i++)
        {
            if (i == formCount - 1)
            {
                formNumGroup.Add(targetNum);
                break;
            }
            int avge = targetNum / formCount;
            int randomInt;
            int tries = 0;
            do
            {
                // When the parts drawn so far leave no valid draw, the split starts again.
                if (++tries > 1000)
                {
                    // Cleared because the recursive call appends to the same list; its result then
                    // stands for this call too.
                    formNumGroup.Clear();
                    GetNumGroup(total, formCount);
                    return;
                }
                // Draws from 60% of the current average up to avge + formCount - 1, because the
                // int upper bound is exclusive.
                randomInt = UnityEngine.Random.Range((int)(avge * 0.6f), avge + formCount);
            } while (randomInt < 1 || targetNum - randomInt < (formCount - i - 1) * (formCount - i) / 2 || formNumGroup.Contains(randomInt) || formNumGroup.Contains(targetNum - randomInt) || targetNum - randomInt == randomInt);
            formNumGroup.Add(randomInt);
            targetNum -= randomInt;
        }
    }

    /// <summary>
    /// Adds distractors between 1 and currentTargetNum - 1, each different from every number
    /// already in formNumGroup.
    /// </summary>
    void GetInterfereNumGroup(int interfereCount)
    {
        int randomInt;
        for (int i = 0; i < interfereCount; i++)
        {
            do
            {
                randomInt = UnityEngine.Random.Range(1, currentTargetNum);
            } while (formNumGroup.Contains(randomInt));
            formNumGroup.Add(randomInt);
        }
    }

    /// <summary>
    /// Working copy of the untapped tiles, shared by the ordered and reversed passes.
    /// </summary>
    List<Game17Item> temp = new List<Game17Item>();
    /// <summary>
    /// Checks whether the untapped tiles, added to the current sum, can still reach the target. It
    /// tries every combination of them, once in order, then once reversed. surplusFormItems is left
    /// holding the last combination tried, which hint animations then use.
    /// </summary>
    public bool CheckSurplusNum(bool isFront = true)
    {
        // Filled only when empty, so the reversed pass reuses the same list; it is cleared before
        // each final return.
        if (temp.Count == 0)
        {
            temp.AddRange(currentTargetItems);
        }
        int sum;
        // Each bit of the mask picks one tile.
        for (int mask = 1; mask < 1 << temp.Count; mask++)
        {
            // With three untapped tiles the masks run from 1 to 7; mask 5 (binary 101) adds tiles
            // 0 and 2 to numberSum. n tiles give 2^n - 1 combinations per pass.
            sum = numberSum;
            surplusFormItems.Clear();
            for (int k = 0; k < temp.Count; k++)
            {
                if ((mask & 1 << k) != 0)
                {
                    sum += temp[k].num;
                    surplusFormItems.Add(temp[k]);
                }
            }
            // The first matching combination wins and stays in surplusFormItems.
            if (sum == currentTargetNum)
            {
                temp.Clear();
                return true;
            }
        }
        // When no combination matches and at least one tile is untapped, the last mask tried
        // selects all of them. surplusFormItems therefore ends up holding every untapped tile.
        if (isFront)
        {
            temp.Reverse();
            return CheckSurplusNum(false);
        }
        temp.Clear();
        return false;
    }



    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        isPlaying = false;
        // Every tile under the map manager's first child is blanked, and the target text is then
        // reset.
        for (int i = 0; i < mapManager.transform.GetChild(0).childCount; i++)
        {
            mapManager.transform.GetChild(0).GetChild(i).GetComponent<Game17Item>().Hide();
        }

        targetNumTxt.text = "0";
    }

    public override void InitGameModel()
    {
        game17DataModel = new Game17CheckPointDataModel(GameManager.Instance.GetGameConfig(),this);
        gameModel = game17DataModel;
        AllInit(GameCountDownType.Time);
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        CreateNumGroup();
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        // Taps stop before the base settle runs.
        isPlaying = false;
        base.GameSettle(msg_S2C);
    }

    public override void WrongAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        base.WrongAction(resultCount, targetItemId);
        wrongIcon.SetActive(true);
        // The wrong icon's animation end builds the next board. Until then taps are blocked, and
        // the tiles in surplusFormItems play their hint animation.
        isPlaying = false;
        for (int i = 0; i < surplusFormItems.Count; i++)
        {
            surplusFormItems[i].itemTipsAnim.Play();
        }
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        // Before any tap this highlights the planned parts; after a tap that kept the target
        // reachable, it highlights the combination CheckSurplusNum found.
        for (int i = 0; i < surplusFormItems.Count; i++)
        {
            surplusFormItems[i].itemTipsAnim.Play();
        }
    }
}
