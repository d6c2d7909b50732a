/*
 * Game4DataRecord holds the Game4 round list from the game config and maps the 1-based
 * currentRound to a list index. Game4Page builds this record in InitGameModel and loads the map
 * JSON. It then forwards the base page's lifecycle calls to Game4Pass: round load, round start,
 * restart and a successful help response.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LitJson;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using XLua;

namespace Game4Page;

[Hotfix(HotfixFlag.Stateless)]
public class Game4DataRecord : GameCheckPointDataModel
{
    private List<Game4RoundConfig> GameRoundList;

    public Game4DataRecord(GameConfig _config) : base(_config)
    {
        GameRoundList = _config.Game4Round;
        Reset();
    }

    public void Reset()
    {
        ResetAllData();
    }

    /// <summary>
    /// 获取指定关卡
    /// </summary>
    /// <param name="round"></param>
    /// <returns></returns>
    public Game4RoundConfig GetRoundConfig(int round)
    {
        // An out-of-range index returns null instead of throwing, and LoadRoundConfig turns that
        // null into an alert that goes back to the main page.
        if (round >= 0 && round < GameRoundList.Count)
        {
            return GameRoundList[round];
        }

        return null;
    }

    /// <summary>
    /// 当前关卡
    /// </summary>
    /// <returns></returns>
    public Game4RoundConfig GetCurRound()
    {
        // currentRound is 1-based: round 1 reads index 0, while round 0 or a round past the list
        // end returns null.
        return GetRoundConfig(currentRound - 1);
    }
}

[Hotfix(HotfixFlag.Stateless)]
public class Game4Page : GamePageBase
{
    public Game4Pass gamePass;
    public Game4DataRecord Record;
    public JsonData MapConfig;

    public override void InitGameModel()
    {
        Record = new Game4DataRecord(GameManager.Instance.GetGameConfig());
        // The record is also stored as gameModel, so the base page and this page share the same
        // round state.
        gameModel = Record;

        MapConfig = BundleManager.Instance.GetJsonData("Game4MapConfig", PageManager.Instance.CurrentPage.name);

        AllInit(GameCountDownType.Progress, false);
    }

    public override void LoadRoundConfig(int targetRound)
    {
        base.LoadRoundConfig(targetRound);
        // Clears any drag left from the previous round before the new round is loaded.
        GameRoundEnd();

        Game4RoundConfig _roundConfig = Record.GetCurRound();
        if (_roundConfig != null)
        {
            gamePass.LoadRound(_roundConfig);
        }
        else
        {
            TipManager.Instance.OpenTip(TipType.AlertTip, "_roundConfig == null", 0, () =>
            {
                PageManager.Instance.OpenPage<MainPage>();
            });
        }
    }

    private void GameRoundEnd()
    {
        gamePass.RoundEnd();
    }

    public override void GameRoundStart()
    {
        base.GameRoundStart();
        gamePass.GameRoundStart();
    }

    public override void InitGameDataAndPnl()
    {
        base.InitGameDataAndPnl();
        gamePass.ReStart();
    }

    public override void HelpResponse(Msg_S2C msg)
    {
        base.HelpResponse(msg);
        // The base handler runs for every response, but answers are revealed only when the server
        // reports success.
        if (msg.gameUseHelp_S2C.isSuccess)
        {
            gamePass.HelpResponse();
        }
    }

    public void PauseTime()
    {
        gameCountDown.Pause();
    }
}
