/*
 * Drives one level of this game through the shared page lifecycle, building its data record and
 * map JSON once, then forwarding round load, start, help and end events to the pass that owns the
 * board.
 */
using protocol;
using UnityEngine;
using System;
using XLua;
using LitJson;

namespace Game15Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game15Page : GamePageBase
    {
        public Game15Pass gamePass;
        public Game15DataRecord Record;
        public JsonData GameMapConfig;

        public override void InitGameModel()
        {
            this.Record = new Game15DataRecord(GameManager.Instance.GetGameConfig());
            this.gameModel = Record;
            GameMapConfig = BundleManager.Instance.GetJsonData("Game15MapConfig", PageManager.Instance.CurrentPage.name);
            this.AllInit(GameCountDownType.Progress);
        }

        public override void LoadRoundConfig(int targetRound)
        {
            // Old checker cells and items are cleared on every load, before the round config is
            // checked, so a missing config still leaves an empty board.
            base.LoadRoundConfig(targetRound);

            GameRoundEnd();

            Game15RoundConfig roundConfig = Record.GetCurRound();

            if (roundConfig != null)
            {
                Record.EnCodePassRound(roundConfig);

                gamePass.LoadRound();
            }
        }

        public override void GameRoundStart()
        {
            base.GameRoundStart();
            // The board itself is built only here, when the round starts, and not during
            // LoadRoundConfig.
            gamePass.GameStart();
        }

        public void GameRoundEnd()
        {
            gamePass.GameRoundEnd();
        }

        public override void InitGameDataAndPnl()
        {
            base.InitGameDataAndPnl();

            GameRoundEnd();
        }

        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            gamePass.OnHelp();
        }
    }
}
