/*
 * Runs game 16 on top of the shared page base. It creates Game16DataRecord as the game model and
 * forwards load, start, end, pause and help events to the Game16Pass component. On each round load
 * it ends the running round first, then copies the new round's config into the record before the
 * pass loads it. After each operation result it may ask the pass for a special entity.
 */
using DG.Tweening;
using protocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

namespace Game16Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game16Page : GamePageBase
    {
        public Game16DataRecord Record;

        public Game16Pass gamePass;
        public override void InitGameModel()
        {
            Record = new Game16DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;
            gamePass.Init(this);
            AllInit(GameCountDownType.Time);
           
            // The 560 offset is multiplied by the canvas height scale, so the help position
            // follows the canvas size.
            gameTop.SetHelpPos(new Vector3(0, 560 * PageManager.canvasHeightScale, 0));
        }
       
        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);
            GameRoundEnd();
            Game16RoundConfig _config = Record.GetCurRound();
            // Null when currentRound has no config entry; the record then keeps its old values and
            // the pass is not loaded.
            if (_config != null)
            {
                Record.EnCodePassRound(_config);
                gamePass.LoadRound();
            }

        }

        private void GameRoundEnd()
        {
            gamePass.EndRound();
        }

        public override void GameRoundStart()
        {
            base.GameRoundStart();
            gamePass.StartRound();
        }

        protected override void GamePause()
        {
            base.GamePause();
            gamePass.GamePause();
        }

        public override void InitGameDataAndPnl()
        {
            base.InitGameDataAndPnl();
            gamePass.EndRound();
        }
        
        //操作结果
        public override void OperationResult(Msg_S2C msg)
        {
            base.OperationResult(msg);
            // A SpecialGenScore of -1 turns special spawns off.
            if (Record.SpecialGenScore == -1)
            {
                return;
            }
            // Example with SpecialGenScore 10: with the counter at 1, a score of 10 spawns and the
            // counter becomes 2, so the next spawn waits for 20. One result spawns at most once,
            // even if the score jumps past several thresholds.
            if (Record.currentScore >= Record.CurSpecialGenTime * Record.SpecialGenScore)
            {
                gamePass.GenSpecial();
                Record.CurSpecialGenTime++;
            }
            
        }

        //使用帮助返回
        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            if (msg.gameUseHelp_S2C.isSuccess)
            {
                gamePass.HelpResponse();
            }
        }
    }
}
