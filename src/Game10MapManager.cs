/*
 * Runs the Game10 board for each round. ChangeCheckpoint plays the exit animation first on later
 * rounds, and that animation's end callback refreshes the targets and plays the enter animation.
 * When the enter animation ends, ShowTargetOb reveals each target and then either starts a chain
 * of Flip coroutines or sets page.isPlaying. Input is gated by the shared page.isPlaying flag,
 * which this class clears and sets. Round settings are read from
 * page.game10DataModel.currentConfig. Start must run before ChangeCheckpoint, because that is
 * where the three animation components are wired.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[Hotfix]
public class Game10MapManager : MonoBehaviour
{
    /// <summary>
    /// Shared with the page: its data model supplies round settings and its isPlaying flag is
    /// toggled here.
    /// </summary>
    public Game10Page page;
    GameMap gameMap;
    GameMapModel gmm;
    /// <summary>
    /// Pool of grid items that is reused across rounds; it only grows, never shrinks.
    /// </summary>
    List<Game10Item> allItems = new List<Game10Item>();

    /// <summary>
    /// 当前回合要点击的元素
    /// </summary>
    [HideInInspector]
    public List<Game10Item> currentTargetItems= new List<Game10Item>();
    public Game10Item game10ItemPf;

    public GridLayoutGroup gridGroup;

    private CommonAnimation enterCa, exitCa, flipCa;
    private void Start()
    {
        InitCA();
        gameMap = new GameMap();
    }

    /// <summary>
    /// 初始化动画
    /// </summary>
    void InitCA()
    {
        // Component order matters: the first CommonAnimation is used as enter, the second as exit
        // and the third as flip, so at least three must be attached.
        CommonAnimation[] cas = GetComponents<CommonAnimation>();
        enterCa = cas[0];
        exitCa = cas[1];
        flipCa = cas[2];

        enterCa.pointEndAction = EnterCAEndAction;
        exitCa.pointEndAction = ExitCAEndActoin;
    }

    /// <summary>
    /// 入场动画结束回调
    /// </summary>
    void EnterCAEndAction()
    {

        StartCoroutine(ShowTargetOb());
    }

    /// <summary>
    /// Reveals the targets one at a time, 0.5 s apart in unscaled time, so three targets take 1.5
    /// s. Play is enabled only once all of them are shown and no flips are configured.
    /// </summary>
    IEnumerator ShowTargetOb()
    {
        for (int i = 0; i < currentTargetItems.Count; i++)
        {
            page.PlayTempSound(Game10AudioIds.Game10Element);
            currentTargetItems[i].targetOb.SetActive(true);
            yield return new WaitForSecondsRealtime(0.5f);
        }

        if (page.game10DataModel.currentConfig.flipCount <=0)
        {
            page.isPlaying = true;
        }
        else
        {
            // The starting flipCount is passed both as the mode selector and as the remaining
            // count. For example, flipCount 2 runs Flip twice before play is allowed.
            StartCoroutine(Flip(GetNextFlipMode(page.game10DataModel.currentConfig.flipCount), page.game10DataModel.currentConfig.flipCount));
        }
    }

    /// <summary>
    /// 退场动画结束回调
    /// </summary>
    void ExitCAEndActoin()
    {
        // For rounds after the first, targets are refreshed here, after the old board has left.
        // Round 1 gets its targets from Game10Page.LoadRoundConfig instead.
        page.game10DataModel.RefreshCurrentRoundTargetItems();
        enterCa.Play();
    }

    /// <summary>
    /// Every pooled item is deactivated, then the first mapRow*mapColumn items are reused or
    /// instantiated and Init is called on each. The whole pool is returned, including items beyond
    /// the current grid size.
    /// </summary>
    public List<Game10Item> RefreshMapData()
    {
        gmm = gameMap.GetTargetMapData(page.game10DataModel.currentConfig.mapConfigId);
        
        transform.GetComponent<RectTransform>().sizeDelta = gmm.mapSize;

        gridGroup.cellSize = new Vector2(gmm.cellSizeWidth, gmm.cellSizeHeight);
        gridGroup.spacing = new Vector2(gmm.cellSpacingWidth, gmm.cellSpacingHeight);
        gridGroup.constraintCount = gmm.mapColumn;
        for (int i = 0; i < allItems.Count; i++)
        {
            allItems[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < gmm.mapRow * gmm.mapColumn; i++)
        {
            Game10Item tempMaterial;

            if (i >= allItems.Count)
            {
                tempMaterial = Instantiate(game10ItemPf, gridGroup.transform);
                allItems.Add(tempMaterial);
            }
            else
            {
                tempMaterial = allItems[i];
            }
            tempMaterial.Init();

        }
        return allItems;
    }

    /// <summary>
    /// 切换关卡
    /// </summary>
    public void ChangeCheckpoint()
    {
        // Round 1 has no previous board, so it skips the exit animation. Later rounds block input
        // until the new board has appeared.
        if (page.game10DataModel.currentRound > 1)
        {
            exitCa.Play();
            page.isPlaying = false;
        }
        else
        {
            enterCa.Play();
        }

    }

    /// <summary>
    /// Each step waits 1 s of real time and then animates from the current rotation to that
    /// rotation plus one quarter or half turn. The last step's end callback enables play; otherwise
    /// the callback starts the next step with the decremented count.
    /// </summary>
    IEnumerator Flip(Game10MapFlipType type, int flipCount)
    {
        yield return new WaitForSecondsRealtime(1);
        flipCount--;
        // The list is cleared so that each flip animates only between this step's start and target
        // angles.
        flipCa.angleList.Clear();

        flipCa.angleList.Add(transform.localEulerAngles);
        switch (type)
        {
            case Game10MapFlipType.HorizontalFlip://水平翻转
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.up * 180);
                break;
            case Game10MapFlipType.VerticalFlip://垂直翻转
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.right * 180);
                break;
            case Game10MapFlipType.ClockwiseRotate://顺时针旋转90°
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.back * 90);
                break;
            case Game10MapFlipType.AnticlockwiseRotate://逆时针旋转90°
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.forward * 90);
                break;
        }
        if (flipCount <= 0)
        {
            flipCa.angleEndAction = () => {
                page.isPlaying = true;
            };
        }
        else
        {
            flipCa.angleEndAction = () =>
            {
                StartCoroutine(Flip(GetNextFlipMode(flipCount), flipCount));
            };
        }
        flipCa.Play();
       

    }

    Game10MapFlipType GetNextFlipMode(int flipCount)
    {
        Game10RoundConfig gcc = page.game10DataModel.currentConfig;
        if (gcc.isRandom == 1)
        {
            // Random.Range with int arguments excludes the upper bound, so every index of flipMode
            // can be chosen.
            return (Game10MapFlipType)gcc.flipMode[UnityEngine.Random.Range(0, gcc.flipMode.Count)];
        }
        else
        {
            // Sequential mode steps through flipMode cyclically; with flipCount 3 and two modes,
            // the first call picks index (3-3)%2 = 0, then 1, then 0.
            return (Game10MapFlipType)gcc.flipMode[(gcc.flipCount - flipCount) % gcc.flipMode.Count];
        }
    }
}
