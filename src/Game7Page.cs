/*
 * Runs Game7 rounds where the player builds a chain of selected grid items and is judged on how
 * many of them are bombs. Taps add items to selectItems, and RemoveAfterTarget rolls the chain
 * back to a chosen item. CheckGameResult reveals every bomb, counts the selected ones, starts the
 * right or wrong animation and ends the round after a delay. isPlaying gates the help flow:
 * RequestHelp checks the limits before calling the base request, and HelpResponse reveals one
 * random hidden bomb per successful response. The per-round help count caps help at the number of
 * bombs on the map.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game7: Dev_Game045_关卡闯关拖锁节
/// </summary>
[XLua.Hotfix]
public class Game7Page : GamePageBase
{
    [HideInInspector]
    public Game7CheckPointDataModel game7DataModel;
    //管理关卡
    public Game7MapManager map;
    // 选中项
    [HideInInspector]
    public Game7Item lastSelectItem;
    // 是否正在播放动画 是Game7专属动画
    [HideInInspector]
    public bool isPlaying;
    // 选中的格子记录 用于回退
    [HideInInspector]
    public List<Game7Item> selectItems = new List<Game7Item>();
    //结算动画 正确
    public CommonAnimation rightAnim;
    //结算动画 错误
    public CommonAnimation wrongAnim;
    //当前局求助次数
    int currentRoundHelpCount;

    // 删除点击一项之后的所有格子的状态
    public void RemoveAfterTarget(Game7Item target = null)
    {
        // targetIndex stays -1 when no target is given or the target is not in the list, so the
        // whole chain is cleared. Example: with 5 items and the target at index 2, items 3 and 4
        // are reset and RemoveRange(3, 2) drops them.
        int targetIndex = -1;
        if (target)
        {
            targetIndex = selectItems.IndexOf(target);
        }

        for (int i = targetIndex + 1; i < selectItems.Count; i++)
        {
            selectItems[i].ClearSelectStatu();
        }
        selectItems.RemoveRange(targetIndex + 1, selectItems.Count - targetIndex - 1);
    }

    //游戏结果判定
    public void CheckGameResult()
    {
        // isPlaying is cleared first, so RequestHelp and HelpResponse stop acting once the result
        // is decided.
        isPlaying = false;
        lastSelectItem = null;

        // Every bomb on the map is shown, not only the selected ones.
        for (int i = 0; i < map.currentBombItems.Count; i++)
        {
            map.currentBombItems[i].bomb.SetActive(true);
        }

        int bombCount = 0;
        // Each selected bomb is counted and marked wrong before the selection is cleared below.
        for (int i = 0; i < selectItems.Count; i++)
        {
            if (selectItems[i].isBomb)
            {
                bombCount++;
                selectItems[i].SetWrongStatu();
            }
        }
        selectItems.Clear();

        // The round ends after the delay, while the right or wrong animation below starts at once.
        UIUtils.DelayExecuteAction(1, delegate
        {
            SetRoundOver(true);
        });

        if (bombCount > 0)
        {
            wrongAnim.gameObject.SetActive(true);

            // The bomb count goes to WrongAction, so two selected bombs give WrongAction(2, -1,
            // -1). A clean result always passes 1 to RightAction.
            WrongAction(bombCount, -1, -1);
            RuntimeTool.ShakeScreen(true, true);
        }
        else
        {
            rightAnim.gameObject.SetActive(true);

            RightAction(1, -1, -1);
        }
    }

    public override void InitGameModel()
    {
        // The model is kept both here and in the base gameModel field, so both refer to the same
        // instance.
        game7DataModel = new Game7CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
        gameModel = game7DataModel;
        AllInit(GameCountDownType.Time);
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        // Target items are refreshed only when round 1 loads.
        if (targetRound == 1)
        {
            game7DataModel.RefreshCurrentRoundTargetItems();
        }
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        map.ChangeCheckpoint();
        // The help count resets each round, so the bomb-count cap applies per round.
        currentRoundHelpCount = 0;
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        base.GameSettle(msg_S2C);
        isPlaying = false;
    }
    //每次小游戏开始前，初始化游戏数据
    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        selectItems.Clear();
        // The map is placed 1800 units to the right of its parent's origin before the game starts.
        map.transform.localPosition = Vector3.right * 1800;
        isPlaying = false;
    }

    public override void RequestHelp()
    {
        // Help is refused when no round is playing or when this round's help count has reached the
        // bomb count.
        if (!isPlaying || currentRoundHelpCount >= map.currentBombItems.Count)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("450100055"));
            return;
        }
        bool isAllBombsSelected = true;
        // Help is also refused when all bombs are already visible. The scan stops at the first
        // hidden bomb.
        for (int i = 0; i < map.currentBombItems.Count; i++)
        {
            if (!map.currentBombItems[i].bomb.activeSelf)
            {
                isAllBombsSelected = false;
                break;
            }
        }
        if (isAllBombsSelected)
        {
            TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("450100055"));
            return;
        }
        base.RequestHelp();
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        // If the round has stopped, the early return also skips the button check below.
        if (msg.gameUseHelp_S2C.isSuccess)
        {
            if (!isPlaying)
            {
                return;
            }

            // Random.Range with ints excludes its upper bound, so index stays in [0, Count).
            // Drawing repeats until it hits a bomb that is still hidden, which needs at least one
            // hidden bomb to remain.
            int index = UnityEngine.Random.Range(0, map.currentBombItems.Count);
            while (map.currentBombItems[index].bomb.activeSelf)
            {
                index = UnityEngine.Random.Range(0, map.currentBombItems.Count);
            }
            map.currentBombItems[index].bomb.SetActive(true);
            currentRoundHelpCount++;
        }
        // This check also runs after a failed response and hides the help button once the cap is
        // reached.
        if (currentRoundHelpCount >= map.currentBombItems.Count)
        {
            gameTop.gameSingleTop.btn_Help.SetActive(false);
        }
    }
}
