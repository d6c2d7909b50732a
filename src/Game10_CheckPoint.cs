/*
 * Sets up and plays one round of a tap-in-order game. The data model loads the round's config,
 * picks which visible map cells become targets, splits them into groups of alternating blue and
 * red, and gives each target a place in the tapping order. Each Game10Item accepts a tap while the
 * page is playing and checks its order index against page.currentIndex. A correct tap advances
 * that index, while the last correct tap or any wrong tap stops play and ends the round once its
 * animation finishes. RefreshRoundData must run before RefreshCurrentRoundTargetItems, since the
 * latter reads currentConfig.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class Game10CheckPointDataModel : GameCheckPointDataModel
{
    /// <summary>
    /// Config of the round chosen by the last RefreshRoundData call; it stays null until that call
    /// runs.
    /// </summary>
    public Game10RoundConfig currentConfig;
    List<Game10RoundConfig> gameRoundList;
    Game10Page page;

    public Game10CheckPointDataModel(GameConfig config, Game10Page page) : base(config)
    {
        this.page = page;
        gameRoundList = config.Game10Round;
    }

    public override void RefreshRoundData(int targetRoundIndex)
    {
        base.RefreshRoundData(targetRoundIndex);
        currentConfig = GetTargetConfig(targetRoundIndex);
    }
    /// <summary>
    /// Rebuilds the map and marks new targets. Their indexes run without gaps from 0 to targetCount
    /// - 1, and the sequence of taps follows these indexes.
    /// </summary>
    public void RefreshCurrentRoundTargetItems()
    {
        page.map.currentTargetItems.Clear();

        List<Game10Item> itemsList = page.map.RefreshMapData();

        // Only the first childCount items, one per grid child, are candidates, and hidden ones are
        // then removed. At least targetCount items must remain, because each pick removes one from
        // the list.
        List<Game10Item> currentList = new List<Game10Item>(itemsList.GetRange(0, page.map.gridGroup.transform.childCount));
        currentList.RemoveAll(x => !x.gameObject.activeSelf);
        List<int> itemsCount = new List<int>();
        int totalCount = currentConfig.targetCount;
        if (currentConfig.AlternateNum == 0)
        {
            itemsCount.Add(totalCount);
        }
        else
        {
            // Splits targetCount into AlternateNum + 1 groups. Each group but the last takes a
            // random size with an exclusive upper bound, and the last takes the remainder. Example
            // with targetCount 8 and AlternateNum 2: i=0 draws from 1..5, say 3, leaving 5; i=1
            // draws Range(1,2), which gives 1, leaving 4; the last group gets 4.
            for (int i = 0; i < currentConfig.AlternateNum + 1; i++)
            {
                int num;
                if (i == currentConfig.AlternateNum)
                {
                    num = totalCount;
                }
                else
                {
                    num = Random.Range(1, totalCount - currentConfig.AlternateNum - i);
                }
                itemsCount.Add(num);
                totalCount -= (num);
            }

        }
        // When startColor is 0 the first group's colour is random, 1 starts blue, and any other
        // value starts red. The colour then flips after every group.
        bool isBlue = currentConfig.startColor == 0 ? Random.Range(0, 2) > 0 : (currentConfig.startColor == 1 ? true : false);
        for (int i = 0; i < itemsCount.Count; i++)
        {
            int startCount = page.map.currentTargetItems.Count;
            for (int j = 0; j < itemsCount[i]; j++)
            {
                Game10Item item = currentList[Random.Range(0, currentList.Count)];
                int itemIndex = 0;
                // Blue groups are numbered in the order they are picked. Red groups are numbered
                // backwards, so a red group of 3 that starts at index 2 gets 4, 3 and 2.
                if (isBlue)
                {
                    itemIndex = page.map.currentTargetItems.Count;
                }
                else
                {
                    itemIndex = startCount + itemsCount[i] - j - 1;
                }
                item.SetTarget(isBlue, itemIndex);
                page.map.currentTargetItems.Add(item);
                currentList.Remove(item);
            }
            isBlue = !isBlue;
        }
    }
    /// <summary>
    /// Rounds are numbered from 1, so round 3 reads entry 2, and 0 or a negative value reads the
    /// first entry.
    /// </summary>
    Game10RoundConfig GetTargetConfig(int round)
    {
        round -= 1;
        if (round < 0)
        {
            round = 0;
        }
        return gameRoundList[round];
    }
}



[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class Game10Item : MonoBehaviour
{
    public Game10Page page;
    public GameObject normal;
    public GameObject blue;
    public GameObject red;
    [HideInInspector]
    public GameObject targetOb;
    /// <summary>
    /// The value -1 means the item is not a target, and Init restores it.
    /// </summary>
    public int index = -1;
    bool isTarget;
    void Start()
    {
        UGUIEventListener.Get(gameObject).onClick = Click;
    }

    void Click(GameObject go)
    {
        // A tap counts only while the page is playing, the normal look is showing and the item is
        // still a target. The item clears isTarget first, so it reacts to one tap at most. The tap
        // is right only when the index is one above page.currentIndex, for example 3 after 2.
        if (page.isPlaying && normal.activeSelf && isTarget)
        {
            isTarget = false;
            ////确认是否触到正确的物体
            if ((index - page.currentIndex) == 1)
            {
                Right();
            }
            else
            {
                Wrong();
            }
        }
    }
    public void Init()
    {
        ActivityNormal();
        // Puts both coloured objects back to zero rotation before the item is reused.
        blue.transform.localEulerAngles = Vector3.zero;
        red.transform.localEulerAngles = Vector3.zero;
        gameObject.SetActive(true);
        isTarget = false;
        index = -1;
        targetOb = null;
    }
    public void SetTarget(bool isBlue, int index)
    {
        isTarget = true;
        this.index = index;
        targetOb = isBlue ? blue : red;
    }
    void ActivityNormal()
    {
        normal.SetActive(true);
        blue.SetActive(false);
        red.SetActive(false);
    }

    //播放回合正确表现，结束进度条
    public void Right()
    {
        page.currentIndex = index;
        page.RightAction();
        // The target object needs at least two CommonAnimation components: [0] is the scale
        // animation played here and [1] is the angle animation that Wrong plays.
        targetOb.GetComponents<CommonAnimation>()[0].scaleEndAction = () =>
        {
            if (page.map.currentTargetItems.Count - index == 1)
            {
                page.SetRoundOver(true);
            }
        };
        targetOb.GetComponents<CommonAnimation>()[0].Play();



        // The last index, Count - 1, stops play at once, so no taps are taken while the scale
        // animation runs. The round itself ends in that animation's callback.
        if (page.map.currentTargetItems.Count - index == 1)
        {
            page.isPlaying = false;
        }
    }
    void Wrong()
    {
        page.WrongAction();

        targetOb.GetComponents<CommonAnimation>()[1].angleEndAction = () =>
        {
            page.SetRoundOver(true);
        };
        targetOb.GetComponents<CommonAnimation>()[1].Play();

        // A wrong tap stops play straight away. The round only ends once the angle animation
        // finishes.
        page.isPlaying = false;
    }
}
