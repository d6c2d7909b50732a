/*
 * Runs Game13, where the player taps numbered cells in ascending order. CreateNumGroup is called
 * at round start and when either the right or wrong icon finishes its scale animation. It rebuilds
 * the grid, places unique random numbers and sometimes one '!' cell, then sorts the targets so
 * index 0 is the next cell to tap. RightAction closes a group once only the '!' cell or nothing is
 * left. WrongAction hints the correct cell. isPlaying blocks clicks between groups.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class Game13Page : GamePageBase
{
    [HideInInspector]
    public Game13CheckPointDataModel game13DataModel;

    public GameObject rightIcon;
    public GameObject wrongIcon;
    public List<Sprite> Sprites = new List<Sprite>();

    public List<Game13Item> allItemList;
    public List<Game13Item> currentTargetItems;

    public bool isPlaying;

    public Game13MapManager mapManager;
    public override void Init()
    {
        base.Init();
        rightIcon.GetComponent<CommonAnimation>().scaleEndAction = CreateNumGroup;
        wrongIcon.GetComponent<CommonAnimation>().scaleEndAction = CreateNumGroup;
    }

    void CreateNumGroup()
    {
        // No new group is built once failures exceed the allowed maximum.
        if (game13DataModel.currentFailCount > game13DataModel.maxFailCount)
        {
            return;
        }

        if (currentTargetItems == null)
        {
            currentTargetItems = new List<Game13Item>();
        }

        currentTargetItems.Clear();
        if (allItemList == null)
        {
            allItemList = new List<Game13Item>();
        }

        allItemList.Clear();
        allItemList.AddRange(mapManager.RefreshMapData());

        // A '!' cell uses one of the entityCount slots; with entityCount 5 and the mark placed,
        // the group has one '!' and four numbers.
        int count = game13DataModel.currentConfig.entityCount;

        // Random.value lies between 0 and 1, so markRatio acts as the probability of adding a '!'
        // cell.
        if (UnityEngine.Random.value < game13DataModel.currentConfig.markRatio)
        {
            CreateTargetItem();
            count--;
        }

        for (int i = 0; i < count; i++)
        {
            int randomNum = GetRandomNum();
            if (randomNum <= game13DataModel.currentConfig.numberMax)
            {
                CreateTargetItem(randomNum);
            }
            else
            {
                UIUtils.Log("随机生成异常，无法生成符合条件的目标值");
            }
        }
        // Ascending order puts the smallest number first and the '!' cell (int.MaxValue) last,
        // which the click check and the WrongAction hint rely on.
        currentTargetItems.Sort((item1, item2) => item1.num.CompareTo(item2.num));
        isPlaying = true;
    }

    void CreateTargetItem(int num = int.MaxValue)
    {
        if (allItemList.Count == 0)
        {
            UIUtils.Log("随机生成异常，无法找到合适的目标Item" + allItemList.Count);
            return;
        }

        // A random free cell is chosen and then removed from allItemList, so no cell gets two
        // values.
        int itemIndex = UnityEngine.Random.Range(0, allItemList.Count);
        var item = allItemList[itemIndex];
        item.Init(num, Sprites[UnityEngine.Random.Range(0, Sprites.Count)]);
        currentTargetItems.Add(item);
        allItemList.Remove(item);
    }

    int GetRandomNum()
    {
        // The int overload excludes its upper bound, hence numberMax + 1. A duplicate triggers a
        // fresh draw, so the range must hold at least as many values as the numbers requested.
        int random = UnityEngine.Random.Range(game13DataModel.currentConfig.numberMin, game13DataModel.currentConfig.numberMax + 1);
        for (int i = 0; i < currentTargetItems.Count; i++)
        {
            if (currentTargetItems[i].num == random)
            {
                return GetRandomNum();
            }
        }
        return random;
    }

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        isPlaying = false;
        // Cells from the previous group are hidden and reset to int.MaxValue.
        for (int i = 0; i < currentTargetItems.Count; i++)
        {
            currentTargetItems[i].Hide();
        }
    }

    public override void InitGameModel()
    {
        game13DataModel = new Game13CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
        gameModel = game13DataModel;
        AllInit(GameCountDownType.Time, false);
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        CreateNumGroup();
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        isPlaying = false;
        base.GameSettle(msg_S2C);
    }

    public override void RightAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        base.RightAction(resultCount, targetItemId, -1);
        // The group is finished when no targets remain or when only the '!' cell is left; the
        // right icon's scale end, wired in Init, then builds the next group.
        if (currentTargetItems.Count == 0 || (currentTargetItems.Count == 1 && currentTargetItems[0].num == int.MaxValue))
        {
            isPlaying = false;
            rightIcon.SetActive(true);
        }
    }

    public override void WrongAction(int resultCount = 1, int targetItemId = -1, int _game8ItemType = -1)
    {
        base.WrongAction(resultCount, targetItemId, -1);
        // The hint goes to the first target, which is the cell that should have been tapped.
        currentTargetItems[0].Tips();
        wrongIcon.SetActive(true);
        isPlaying = false;
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);

        if (msg.gameUseHelp_S2C.isSuccess == true)
        {
            // A successful help request resolves the current target as if the player had tapped it
            // correctly.
            currentTargetItems[0].Right();
        }
    }
}
