/*
 * Connects the level-six page lifecycle to its Game6Pass. InitGameModel builds the data record and
 * registers it as the page model before initialising the pass. Each later lifecycle override runs
 * the base behaviour first and then forwards to the pass. Loading a round ends the previous one
 * and copies the current round config into Record before gamePass.GameLoadRound runs, so the pass
 * sees the new grid values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

using protocol;
using DG.Tweening;
using UnityEngine.Events;


namespace Game6Page
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class Game6Page : GamePageBase
    {
        public Game6DataRecord Record;

        public Game6Pass gamePass;
        
        #region Init
        public override void InitGameModel()
        {
            Record = new Game6DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;
            gamePass.Init(this);
            AllInit(GameCountDownType.Time, true);

        }
        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);
            GameRoundEnd();

            Game6RoundConfig round = Record.GetCurRound();
            if (round != null)
            {
                Record.EnCodePassRound(round);
                gamePass.GameLoadRound();
            }
            else
                Debuger.LogError("Round is Null");
        }
        /// <summary>
        /// 回合结束
        /// </summary>
        void GameRoundEnd()
        {
            gamePass.GameRoundEnd();
        }
        #endregion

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
            // The pass is notified only when the server reports that using help succeeded.
            if (msg.gameUseHelp_S2C.isSuccess)
            {
                gamePass.HelpResponse();
            }
        }
    }
}
