/*
 * Runs this game's page. A queue of center tiles is shown, and only the last slot is unmasked. The
 * player presses left or right to say which target group holds a tile equal to that current one.
 * CreateGame fills the groups when a round loads. Operation checks the press, triggers the Right
 * or Wrong feedback, and CreateNewItem shifts the queue. Game3Timer repeatedly calls
 * ExchangeElement to swap tiles between the groups. Shared state includes items (the target
 * combinations), itemPool (finished center tiles) and isPlaying and wrongStatu, which gate input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using System;
using protocol;
using DG.Tweening;
using XLua;
using UnityEngine.Events;
[Hotfix]
public class Game3Page : GamePageBase
{
    [HideInInspector]
    public Game3CheckPointDataModel game3DataModel;

    public List<Color> colors;
    [HideInInspector]
    public List<Sprite> sprites;

    public Game3Timer game3Timer;

    public Game3Item game3ItemPf;

    public GameObject btnLeft;
    public GameObject btnRight;

    public GameObject wrongIcon;

    public Transform centerGroup;
    public Transform centerItemGroup;
    public Transform leftGroup;
    public Transform rightGroup;

    /// <summary>
    /// Holds the combinations placed on target tiles. New center tiles draw their combination from
    /// this list, and tiles update it when they recolor.
    /// </summary>
    [HideInInspector]
    public List<Game3ItemModel> items;

    [HideInInspector]
    public bool isPlaying;
    [HideInInspector]
    public bool wrongStatu;

    /// <summary>
    /// Holds center tiles whose right or wrong animation has finished. CreateNewItem reuses the
    /// first one before instantiating a new tile.
    /// </summary>
    [HideInInspector]
    public List<Game3Item> itemPool;

    public Game3Page()
    {
        itemPool = new List<Game3Item>();
    }
    public override void Init()
    {
        base.Init();
        UGUIEventListener.Get(btnLeft).onClick = (e) =>
        {
            Operation(true);
        };
        UGUIEventListener.Get(btnRight).onClick = (e) =>
        {
            Operation(false);
        };
    }

    private void Operation(bool isLeftGroup)
    {
        // Presses are ignored before the round starts, after settlement, and while a wrong
        // animation is pending. Check has already started the tile animations, so this branch only
        // adds the score actions and the screen shake.
        if (isPlaying && !wrongStatu)
        {
            if (Check(isLeftGroup))
            {
                RightAction(1);
            }
            else
            {
                RuntimeTool.ShakeScreen(true,true);
                WrongAction(1);
            }
        }
    }


    /// <summary>
    /// Sends a random subset of tiles each way. For example, with 5 tiles per side and 10 items:
    /// leftCount is a random 1..5, say 3; maxCount = 5+3-5 = 3; minCount is 2; so 2 or 3 tiles move
    /// from right to left. That keeps the group sizes near half of items.
    /// </summary>
    public void ExchangeElement()
    {
        int leftCount = UnityEngine.Random.Range(1, leftGroup.childCount + 1);
        int maxCount = rightGroup.childCount + leftCount - items.Count / 2;
        int minCount = maxCount - 1;
        int rightCount = Mathf.Min(rightGroup.childCount, UnityEngine.Random.Range(minCount, maxCount + 1));

        // Both lists are gathered before any tile moves, so a tile sent across is not picked again
        // to move back.
        List<Game3Item> left = new List<Game3Item>(leftGroup.GetComponentsInChildren<Game3Item>());
        List<Game3Item> right = new List<Game3Item>(rightGroup.GetComponentsInChildren<Game3Item>());

        // Random tiles are dropped from the list until leftCount remain. A difference of zero
        // keeps them all.
        int leftRemoveCount = left.Count - leftCount;
        for (int i = 0; i < leftRemoveCount; i++)
        {
            left.RemoveAt(UnityEngine.Random.Range(0, left.Count));
        }

        int rightRemoveCount = right.Count - rightCount;
        for (int i = 0; i < rightRemoveCount; i++)
        {
            right.RemoveAt(UnityEngine.Random.Range(0, right.Count));
        }

        for (int i = 0; i < left.Count; i++)
        {
            left[i].ExchangeTo(rightGroup);
        }
        for (int i = 0; i < right.Count; i++)
        {
            right[i].ExchangeTo(leftGroup);
        }
    }

    /// <summary>
    /// 检查是否匹配
    /// <para>返回结果：true 匹配成功 false 匹配失败</para>
    /// </summary>
    private bool Check(bool isLeftGroup)
    {
        // The matching tile, or null, is passed on to start the feedback animations. The return
        // converts it to bool through Unity's object truth test.
        Game3Item item = null;
        if (isLeftGroup)
        {
            item = CheckIsInTargetGroupItems(leftGroup.GetComponentsInChildren<Game3Item>());
        }
        else
        {
            item = CheckIsInTargetGroupItems(rightGroup.GetComponentsInChildren<Game3Item>());
        }
        RightOrWrongAction(item);
        return item;
    }

    private Game3Item CheckIsInTargetGroupItems(Game3Item[] targetGroupItems)
    {
        // The current tile is the one in the last center slot, the only slot without a mask. The
        // first target tile with an equal model is returned, or null if there is none.
        Game3Item cuurentShowItem = centerItemGroup.GetChild(centerItemGroup.childCount - 1).GetComponentInChildren<Game3Item>();

        for (int i = 0; i < targetGroupItems.Length; i++)
        {
            if (targetGroupItems[i].model.Equals(cuurentShowItem.model))
            {
                return targetGroupItems[i];
            }
        }
        return null;

    }


    /// <summary>
    /// On a match, the current tile flies to the target and the queue advances at once. On a miss,
    /// only Wrong runs, and the advance waits for the wrong animation's end callback.
    /// </summary>
    private void RightOrWrongAction(Game3Item targetTf)
    {
        Game3Item cuurentShowItem = centerItemGroup.GetChild(centerItemGroup.childCount - 1).GetComponentInChildren<Game3Item>();
        if (targetTf)
        {
            cuurentShowItem.Right(targetTf);
            CreateNewItem(cuurentShowItem);
        }
        else
        {
            cuurentShowItem.Wrong();
        }
    }


    private void CreateGame()
    {
        items = game3DataModel.GetCurrentRoundAllItem();
        // The first half of the combinations, rounded down, goes to the left group and the rest to
        // the right. For example, 9 items gives 4 left and 5 right.
        int leftCount = items.Count / 2;

        for (int i = 0; i < leftCount; i++)
        {
            Game3Item item = Instantiate(game3ItemPf, leftGroup);
            item.Init(items[i], Game3ItemType.TargetElement);
        }
        int rightCount = items.Count - items.Count / 2;
        for (int i = 0; i < rightCount; i++)
        {
            Game3Item item = Instantiate(game3ItemPf, rightGroup);
            item.Init(items[i + leftCount], Game3ItemType.TargetElement);
        }

        for (int i = 0; i < centerItemGroup.childCount; i++)
        {
            Game3Item item = Instantiate(game3ItemPf, centerItemGroup.GetChild(i), false);
            // Center slots take random combinations from items, so they can repeat. Only the last
            // slot stays unmasked.
            item.Init(items[UnityEngine.Random.Range(0, items.Count)], Game3ItemType.CenterElement);
            item.mask.SetActive(i < centerItemGroup.childCount - 1);
        }
    }

    public void CreateNewItem(Game3Item currentOne)
    {
        

        // The current tile is moved out of the queue to the timer's transform, leaving the last
        // slot empty while it keeps animating.
        currentOne.transform.SetParent(game3Timer.transform);
        for (int i = 0; i < centerItemGroup.childCount - 1; i++)
        {
            // Going from slot 0 upward, each slot's tile moves to the next slot. A moved tile is
            // appended after the tile already in that slot, so GetChild(0) still picks the older
            // tile on the next step.
            Transform child = centerItemGroup.GetChild(i).GetChild(0);
            child.SetParent(centerItemGroup.GetChild(i + 1));

            CommonAnimation ca = child.GetComponent<Game3Item>().moveCA;
            ca.pointList.Clear();
            // The move starts from the tile's local offset under its new slot and ends at zero,
            // easing from its old slot into place. Scale is eased back to one at the same time.
            ca.pointList.Add(child.localPosition);
            ca.pointList.Add(Vector3.zero);

            ca.scaleList.Clear();
            ca.scaleList.Add(child.localScale);
            ca.scaleList.Add(Vector3.one);
            ca.Play();
        }

        // Slot 0, emptied by the shift, is refilled with a pooled tile when one is available; Init
        // resets and shows it. Otherwise a new tile is instantiated.
        if (itemPool.Count > 0)
        {
            itemPool[0].transform.SetParent(centerItemGroup.GetChild(0));
            itemPool[0].Init(items[UnityEngine.Random.Range(0, items.Count)], Game3ItemType.CenterElement);
            itemPool.RemoveAt(0);
        }
        else
        {
            Game3Item item = Instantiate(game3ItemPf, centerItemGroup.GetChild(0));
            item.Init(items[UnityEngine.Random.Range(0, items.Count)], Game3ItemType.CenterElement);
        }


        // Masks are reapplied because every tile has changed slot, so only the new last slot is
        // unmasked.
        for (int i = 0; i < centerItemGroup.childCount; i++)
        {
            Game3Item item = centerItemGroup.GetChild(i).GetChild(0).GetComponent<Game3Item>();
            item.mask.SetActive(i < centerItemGroup.childCount - 1);
        }
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        // The help only plays when the server reports success.
        if (msg.gameUseHelp_S2C.isSuccess)
        {
            StartCoroutine(Help());
        }
    }

    private IEnumerator Help()
    {
        // Answers helpAutoDisposeCount current tiles automatically, checking the left group before
        // the right and recording each as a correct action. The 0.1 s wait uses real time, so it
        // ignores timeScale.
        for (int i = 0; i < game3DataModel.currentConfig.helpAutoDisposeCount; i++)
        {
            //检查左侧是否匹配
            Game3Item item = CheckIsInTargetGroupItems(leftGroup.GetComponentsInChildren<Game3Item>());
            if (item)
            {
                RightOrWrongAction(item);
            }
            else
            {
                RightOrWrongAction(CheckIsInTargetGroupItems(rightGroup.GetComponentsInChildren<Game3Item>()));
            }
            //玩家操作正确
            RightAction(1, -1, -1);
            yield return new WaitForSecondsRealtime(0.1f);
        }
    }

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        leftGroup.gameObject.SetActive(false);
        rightGroup.gameObject.SetActive(false);
        btnLeft.gameObject.SetActive(false);
        btnRight.gameObject.SetActive(false);
        centerGroup.gameObject.SetActive(false);
        game3Timer.gameObject.SetActive(false);

        // Tiles from an earlier game are destroyed, but the center slots themselves are kept
        // because CreateGame fills them by index.
        UIUtils.DestroyChildren(leftGroup);
        UIUtils.DestroyChildren(rightGroup);
        for (int i = 0; i < centerItemGroup.childCount; i++)
        {
            UIUtils.DestroyChildren(centerItemGroup.GetChild(i));
        }

        // Clearing isPlaying blocks Operation and stops the timer from triggering exchanges.
        isPlaying = false;
    }

    public override void InitGameModel()
    {
        // The data model is given the page so it can read sprites and colors.
        game3DataModel = new Game3CheckPointDataModel(GameManager.Instance.GetGameConfig(),this);
        gameModel = game3DataModel;
        AllInit(GameCountDownType.Time,false);
    }


    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        // Target and center tiles are built after the base round loading completes.
        CreateGame();
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        // The UI is revealed and the timer started only on round 1. The first exchange interval is
        // exchangeTimeRange[0], and each exchange shortens it by exchangeReductionTime.
        if (game3DataModel.currentRound == 1)
        {
            centerGroup.gameObject.SetActive(true);
            leftGroup.gameObject.SetActive(true);
            rightGroup.gameObject.SetActive(true);
            btnLeft.gameObject.SetActive(true);
            btnRight.gameObject.SetActive(true);
            leftGroup.GetComponent<CommonAnimation>().Play();
            rightGroup.GetComponent<CommonAnimation>().Play();
            btnLeft.GetComponent<CommonAnimation>().Play();
            btnRight.GetComponent<CommonAnimation>().Play();
            isPlaying = true;
            game3Timer.gameObject.SetActive(true);
            game3Timer.Init(game3DataModel.currentConfig.exchangeTimeRange[0],game3DataModel.currentConfig.exchangeReductionTime);
            game3Timer.StartTimer();
        }
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        base.GameSettle(msg_S2C);
        // Stops button input and timer-driven exchanges.
        isPlaying = false;
    }
}
