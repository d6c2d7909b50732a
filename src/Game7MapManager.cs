/*
 * Lays out the puzzle grid for each round and drives the round's intro sequence. ChangeCheckpoint
 * starts it: on later rounds it plays the exit animation, refreshes the round's targets, then
 * plays the enter animation, while the first round plays the enter animation directly. When the
 * enter animation ends, bombs flip face-up, then after observeTime bombs and targets flip back.
 * After that, an optional series of whole-map flips or rotations runs, and play is enabled when
 * the last one finishes. Cells are pooled in allItems and reused across rounds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using protocol;
using XLua;
using LitJson;
using System.Collections;
using System.Collections.Generic;

[Hotfix]
public class Game7MapManager : MonoBehaviour {


    public Game7Page page;

    GameMap gameMap;
    GameMapModel gmm;

    public Game7Item game7ItemPf;
    public GridLayoutGroup gridGroup;

    List<Game7Item> allItems;
    [HideInInspector]
    public Game7MapData mapData;
    [HideInInspector]
    public List<Game7Item> currentBombItems;

    private CommonAnimation enterCa;
    private CommonAnimation exitCa;
    private CommonAnimation flipCa;

    /// <summary>
    /// The lists are created at construction so they exist before Start or any other call.
    /// </summary>
    public Game7MapManager() {
        allItems = new List<Game7Item>();
        currentBombItems = new List<Game7Item>();
    }

    void Start() {
        InitCA();
        gameMap = new GameMap();
        mapData = new Game7MapData();
    }
    void InitCA() {
        // Depends on component order: the first three CommonAnimation components on this object
        // are the enter, exit and map-flip animations.
        CommonAnimation[] allCa = GetComponents<CommonAnimation>();
        enterCa = allCa[0];
        exitCa = allCa[1];
        flipCa = allCa[2];

        enterCa.pointEndAction = new UnityEngine.Events.UnityAction(EnterCAEndAction);
        exitCa.pointEndAction = new UnityEngine.Events.UnityAction(ExitCAEndActoin);
    }

    void EnterCAEndAction() {
        // Only the first rows·columns pooled cells belong to the current map; any extra cells are
        // inactive.
        for (int j = 0; j < gmm.mapColumn * gmm.mapRow; j++) {
            if (allItems[j].isBomb) {
                allItems[j].Flip(true);
            }
        }
        UIUtils.DelayExecuteAction(page.game7DataModel.currentConfig.observeTime, () => {
            for (int j = 0; j < gmm.mapColumn * gmm.mapRow; j++) {
                if (allItems[j].isBomb || allItems[j].isTarget) {
                    allItems[j].Flip(false);
                }
            }
            Game7RoundConfig roundConfig = page.game7DataModel.currentConfig;
            if (roundConfig.flipCount > 0) {
                StartCoroutine(Flip(GetNextFlipMode(roundConfig.flipCount), roundConfig.flipCount));
            }
        });
    }
    void ExitCAEndActoin() {
        page.game7DataModel.RefreshCurrentRoundTargetItems();
        enterCa.Play();
    }


    public List<Game7Item> RefreshMapData() {
        gmm = gameMap.GetTargetMapData(page.game7DataModel.currentConfig.mapConfigId);
        transform.GetComponent<RectTransform>().sizeDelta = gmm.mapSize;
        gridGroup.cellSize = new Vector2(gmm.cellSizeWidth, gmm.cellSizeHeight);
        gridGroup.spacing = new Vector2(gmm.cellSpacingWidth, gmm.cellSpacingHeight);
        gridGroup.constraintCount = gmm.mapColumn;

        for (int i = 0; i < allItems.Count; i++) {
            allItems[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < gmm.mapRow; i++) {
            for (int j = 0; j < gmm.mapColumn; j++) {
                int index = i * gmm.mapColumn + j;
                Game7Item item;
                // Index is row-major, so with 3 columns, row 1 column 2 gives 5. Cells are only
                // instantiated when the pool is too small.
                if (index >= allItems.Count) {
                    item = Instantiate(game7ItemPf, gridGroup.transform);
                    allItems.Add(item);
                } else {
                    item = allItems[index];
                }
                item.Init(i, j);
                // Scales the cell content to the configured cell width; for example, a 150 cell
                // over a 100-wide prefab gives 1.5.
                item.main.transform.localScale = (Vector3.one * gmm.cellSizeWidth) / game7ItemPf.GetComponent<RectTransform>().rect.width;
            }
        }

        Game7MapDataModel mapDataModel = mapData.GetTargetMapData(page.game7DataModel.currentConfig.mapConfigId, page.game7DataModel.currentConfig.bombNum);
        // If no preset matches this map id and bomb count, an alert returns to the main page, and
        // the cells stay without bombs or targets.
        if (mapDataModel == null) {
            TipManager.Instance.OpenTip(TipType.AlertTip, "MapData Error!!", 0, () => { PageManager.Instance.OpenPage<MainPage>(); }, null);
            return allItems;
        }
        // mapData must hold at least rows·columns entries.
        for (int i = 0; i < gmm.mapRow * gmm.mapColumn; i++) {
            if (mapDataModel.mapData[i] == 0) { continue; }
            if (mapDataModel.mapData[i] == 1) {
                allItems[i].SetBomb();
                page.map.currentBombItems.Add(allItems[i]);
            } else if (mapDataModel.mapData[i] == 2) {
                allItems[i].SetTarget();
            }
        }
        return allItems;
    }

    public void ChangeCheckpoint() {
        // Play is blocked during the exit, reload and enter sequence of later rounds. The first
        // round is not blocked here.
        if (page.game7DataModel.currentRound > 1) {
            exitCa.Play();
            page.isPlaying = false;
        } else {
            enterCa.Play();
        }
    }


    IEnumerator Flip(Game7MapFlipType type, int flipCount) {
        // Realtime wait, so the one-second gap between flips ignores Time.timeScale.
        yield return new WaitForSecondsRealtime(1f);

        flipCount--;

        flipCa.angleList.Clear();
        flipCa.angleList.Add(transform.localEulerAngles);

        // Horizontal and vertical flips turn the map 180° about the y or x axis. The rotations
        // turn it 90° about z, clockwise (back) or anticlockwise (forward), starting from its
        // current angles.
        switch (type) {
            case Game7MapFlipType.HorizontalFlip:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.up * 180);
                break;
            case Game7MapFlipType.VerticalFlip:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.right * 180);
                break;
            case Game7MapFlipType.ClockwiseRotate:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.back * 90);
                break;
            case Game7MapFlipType.AnticlockwiseRotate:
                flipCa.angleList.Add(transform.localEulerAngles + Vector3.forward * 90);
                break;
        }
        // Each flip ends by chaining the next flip with the reduced count; for example, a count of
        // 2 plays two flips, and the second one enables play.
        if (flipCount == 0) {
            flipCa.angleEndAction = () => {
                page.isPlaying = true;
            };
        } else {
            flipCa.angleEndAction = () => {
                StartCoroutine(Flip(GetNextFlipMode(flipCount), flipCount));
            };
        }
        flipCa.Play();
    }
    Game7MapFlipType GetNextFlipMode(int flipCount) {
        Game7RoundConfig roundConfig = page.game7DataModel.currentConfig;
        // A value of 1 picks any listed mode at random for each flip, so modes can repeat.
        if (roundConfig.isRandom == 1) {
            return (Game7MapFlipType)roundConfig.flipMode[Random.Range(0, roundConfig.flipMode.Count)];
        } else {
            // Cycles flipMode in order, starting at the first entry: with flipCount 3 and 2
            // remaining, the index is (3-2)%n = 1%n.
            return (Game7MapFlipType)roundConfig.flipMode[(roundConfig.flipCount - flipCount) % roundConfig.flipMode.Count];
        }
    }
}
