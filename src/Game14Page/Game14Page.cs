/*
 * Connects the generic page flow to the Game14 logic. It builds the data record from the game
 * config and hands it to the base as the game model, then forwards round load, start, reset, pause
 * and successful help to the Game14Pass instance.
 */
using protocol;
using UnityEngine;

namespace Game14Page {
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Game14Page : GamePageBase {
        public Game14Pass gamePass;
        public Game14DataRecord Record;

        public override void InitGameModel() {
            Record = new Game14DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;

            // Record is assigned before the pass is set up, since the pass and its map later read
            // settings through Main.Record.
            gamePass.Init(this);

            AllInit(GameCountDownType.Time, false);

            gameTop.SetHelpPos(new Vector3(0, 112 * PageManager.canvasHeightScale, 0));
        }

        public override void LoadRoundConfig(int targetRound) {
            base.LoadRoundConfig(targetRound);

            // The running question and its timer are stopped before the new round's settings are
            // copied in; with no config for the round, nothing is loaded.
            GameRoundEnd();

            //重置、基础配置
            Game14RoundConfig _config = Record.GetCurRound();
            if (_config != null) {
                Record.EnCodePassRound(_config);
                gamePass.LoadRound();
            }
        }

        //回合结束时
        private void GameRoundEnd() {
            gamePass.EndRound();
        }

        //回合开始时
        public override void GameRoundStart() {
            base.GameRoundStart();
            gamePass.StartRound();
        }

        //重装游戏
        public override void InitGameDataAndPnl() {
            base.InitGameDataAndPnl();
            GameRoundEnd();
        }

        protected override void GamePause() {
            base.GamePause();
            gamePass.EndRound();
        }

        public override void HelpResponse(Msg_S2C msg) {
            base.HelpResponse(msg);
            if (msg.gameUseHelp_S2C.isSuccess) {
                gamePass.OnHelp();
            }
        }
    }
}
