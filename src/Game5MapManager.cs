/*
 * Lays out a grid of Game5Item cells for each round and drives the round's presentation through
 * three CommonAnimation components. A later round runs the exit animation, then a target refresh,
 * then the enter animation; the first round starts at the enter animation. When entry ends,
 * targets are shown face up for the configured observe time and then hidden again. The board is
 * then flipped or rotated a configured number of times; each flip chains the next, and the last
 * one sets the page's isPlaying flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using UnityEngine.Events;
using protocol;
using System;

[Hotfix]
public class Game5MapManager : MonoBehaviour
{

    public Game5Page page;
    /// <summary>
    /// Source of GameMapModel layouts, created in Start.
    /// </summary>
    private GameMap gameMap;

    [HideInInspector]
    public GameMapModel gmm;

    private List<Game5Item> allItems = new List<Game5Item>();

    [HideInInspector]
    public List<Game5Item> currentTargetItems = new List<Game5Item>();

    public Game5Item game5ItemPf;

    public GridLayoutGroup gridGroup;

    /// <summary>
    /// InitCA takes these in component order: first enter, second exit, third flip.
    /// </summary>
    CommonAnimation enterCa, exitCa, flipCa;

    // Use this for initialization
    void Start()
    {
        InitCA();
        gameMap = new GameMap();
    }

    private void InitCA()
    {
        // Needs at least three CommonAnimation components on this object, in enter, exit, flip
        // order; fewer throws here.
        CommonAnimation[] cas = GetComponents<CommonAnimation>();
        enterCa = cas[0];
        exitCa = cas[1];
        flipCa = cas[2];
        enterCa.pointEndAction = EnterCAEndAction;
        exitCa.pointEndAction = ExitCAEndActoin;
    }

    private void EnterCAEndAction()
    {
        // Loops only over the first mapColumn*mapRow items, which RefreshMapData has initialized
        // for the current layout; pooled extras are skipped.
        for (int i = 0; i < gmm.mapColumn * gmm.mapRow; i++)
        {
            if (allItems[i].isTarget)
            {
                allItems[i].Flip(true);
            }
        }
        // observeTime is the reveal duration; after it the targets are turned back and the flip
        // sequence may start.
        UIUtils.DelayExecuteAction(page.game5DataModel.currentConfig.observeTime, () =>
        {
            for (int i = 0; i < gmm.mapColumn * gmm.mapRow; i++)
            {
                if (allItems[i].isTarget)
                {
                    allItems[i].Flip(false);
                }
            }
            Game5RoundConfig roundConfig = page.game5DataModel.currentConfig;
            // With a flipCount of zero, no flip coroutine is started from here.
            if (roundConfig.flipCount > 0)
            {
                StartCoroutine(Flip(GetNextFlipMode(roundConfig.flipCount), roundConfig.flipCount));
            }
        });
    }

    private void ExitCAEndActoin()
    {
        // Targets must be refreshed before enterCa plays, because its end action reads isTarget on
        // the items.
        page.game5DataModel.RefreshCurrentRoundTargetItems();
        enterCa.Play();
    }

    public List<Game5Item> RefreshMapData()
    {
        gmm = gameMap.GetTargetMapData(page.game5DataModel.currentConfig.mapConfigId);
        transform.GetComponent<RectTransform>().sizeDelta = gmm.mapSize;
        gridGroup.cellSize = new Vector2(gmm.cellSizeWidth, gmm.cellSizeHeight);
        gridGroup.spacing = new Vector2(gmm.cellSpacingWidth, gmm.cellSpacingHeight);
        gridGroup.constraintCount = gmm.mapColumn;

        // Items are pooled: all are hidden first, then only the first row*column are reused or
        // created. For example, 16 pooled items and a 3x3 map reinitialize 9 and keep 7 hidden.
        for (int i = 0; i < allItems.Count; i++)
        {
            allItems[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < gmm.mapRow * gmm.mapColumn; i++)
        {
            Game5Item item;
            if (i >= allItems.Count)
            {
                item = Instantiate(game5ItemPf, gridGroup.transform);
                allItems.Add(item);
            }
            else
            {
                item = allItems[i];
            }
            item.Init();
        }

        // Returns the whole pool, hidden extras included, not only the cells in use.
        return allItems;
    }

    public void ChangeCheckpoint()
    {
        // Rounds after the first leave through exitCa, whose end action refreshes targets and then
        // plays enterCa; round one goes straight to enterCa.
        if (page.game5DataModel.currentRound > 1)
        {
            exitCa.Play();
            page.isPlaying = false;
        }
        else
        {
            enterCa.Play();
        }
    }

    IEnumerator Flip(Game5MapFlipType type, int flipCount)
    {
        // Real-time wait, so a zero timeScale does not stall the pause between flips.
        yield return new WaitForSecondsRealtime(1f);
        // Decremented before the end action captures it, so it counts the flips left after this
        // one.
        flipCount--;
        flipCa.angleList.Clear();
        // The list is rebuilt each step from the current local rotation, so flips accumulate; two
        // horizontal flips go from 0 to 180, then 180 to 360 on Y.
        flipCa.angleList.Add(transform.localEulerAngles);
        switch (type)
        {
            case Game5MapFlipType.HorizontalFlip:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.up * 180);
                break;
            case Game5MapFlipType.VerticalFlip:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.right * 180);
                break;
            case Game5MapFlipType.ClockwiseRotate:
                // Vector3.back gives a -90 degree turn about Z; forward gives a +90 one.
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.back * 90);
                break;
            case Game5MapFlipType.AnticlockwiseRotate:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.forward * 90);
                break;
        }

        // The last flip hands control to the player; otherwise the next flip starts from flipCa's
        // end callback. With flipCount 2, this call leaves 1 and chains a call that leaves 0, and
        // that call sets isPlaying.
        if (flipCount == 0)
        {
            flipCa.angleEndAction = () =>
            {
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

    /// <summary>
    /// Needs a non-empty flipMode list; isRandom 1 picks a mode uniformly each time, and any other
    /// value walks the list in order.
    /// </summary>
    private Game5MapFlipType GetNextFlipMode(int flipCount)
    {
        Game5RoundConfig roundConfig = page.game5DataModel.currentConfig;
        if (roundConfig.isRandom == 1)
        {
            return (Game5MapFlipType)(roundConfig.flipMode[UnityEngine.Random.Range(0, roundConfig.flipMode.Count)]);
        }
        else
        {
            // Sequential mode index: with flipCount 3 and remaining 3 this gives 0, then 1, then
            // 2; the index wraps when there are more flips than modes, e.g. 2 modes and 3 flips
            // gives 0, 1, 0.
            return (Game5MapFlipType)(roundConfig.flipMode[(roundConfig.flipCount - flipCount) % roundConfig.flipMode.Count]);
        }
    }
}
