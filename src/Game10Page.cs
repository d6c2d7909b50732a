/*
 * Game10 page built on GamePageBase. It creates the Game10 data model, resets the click index and
 * the isPlaying flag when a game or round starts, and hands round transitions to the map manager.
 * Help is only requested while isPlaying is true. A successful help response marks the next target
 * in click order as right.
 */
using UnityEngine;
using protocol;
using XLua;

[Hotfix]
public class Game10Page : GamePageBase
{
    [HideInInspector]
    public Game10CheckPointDataModel game10DataModel;

    public Game10MapManager map;

    /// <summary>
    /// 是否正在播放动画（地图入场，地图退场，地图闪烁）
    /// </summary>
    [HideInInspector]
    public bool isPlaying;
    /// <summary>
    /// 当前需要点击元素在所有需要点击顺序中的index
    /// </summary>
    [HideInInspector]
    public int currentIndex;

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        // A value of -1 means nothing has been clicked yet, so the target with index 0 is next.
        currentIndex = -1;
        isPlaying = false;
        // Stops pending reveal or flip coroutines left over from a previous game, so they cannot
        // set isPlaying later.
        map.StopAllCoroutines();
        map.transform.localPosition = Vector3.right * 1800;
    }

    public override void InitGameModel()
    {
        game10DataModel = new Game10CheckPointDataModel(GameManager.Instance.GetGameConfig(), this);
        gameModel = game10DataModel;
        AllInit(GameCountDownType.Time, true);
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        if (targetRound == 1)
        {
            game10DataModel.RefreshCurrentRoundTargetItems();
        }
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        currentIndex = -1;
        map.ChangeCheckpoint();
    }

    public override void GameSettle(Msg_S2C msg_S2C)
    {
        base.GameSettle(msg_S2C);
        // Blocks further input once the game has been settled.
        isPlaying = false;
    }

    public override void RequestHelp()
    {
        string tipStr = MultilingualManager.Instance.GetTextDescribeFromId("450100055");


        // While the board is animating, a text tip is shown instead of sending a help request.
        if (!isPlaying)
        {

            TipManager.Instance.OpenTip(TipType.SimpleTip, tipStr,0, null, null);
        }
        else
        {
            base.RequestHelp();
        }
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        if(msg.gameUseHelp_S2C.isSuccess)
        {
            for (int i = 0; i < map.currentTargetItems.Count; i++)
            {
                // The next target is the one whose index is exactly one more than currentIndex;
                // with currentIndex -1 that is index 0. The break makes sure only one item is
                // marked.
                if (map.currentTargetItems[i].index - currentIndex == 1)
                {
                    map.currentTargetItems[i].Right();
                    break;
                 }
            }
        }
    }
}
