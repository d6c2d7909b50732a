/*
 * Drives Game12 rounds on top of the page base class. It builds the round record, loads the actor
 * JSON config and hands itself to Game12Pass. It then forwards round loading, start, end and help
 * results to that pass.
 */
using DG.Tweening;
using UnityEngine.Events;
using protocol;
using LitJson;
using XLua;

namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12Page : GamePageBase
    {
        public Game12Pass gamePass;
        public Game12DataRecord Record;
        public JsonData ActorConfig;

        public Game12Page() : base()
        {

        }

        public override void InitGameModel()
        {
            Record = new Game12DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;
            // ActorConfig is loaded before gamePass.LoadAndRest(this) is called, so it is already
            // in place when the pass resets.
            ActorConfig = BundleManager.Instance.GetJsonData("Game12ActorConfig",PageManager.Instance.CurrentPage.name);
            gamePass.LoadAndRest(this);
            AllInit(GameCountDownType.Time, true);
        }

        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);
            // Ends the previous round before decoding the new round's values. A missing round
            // config leaves the record's last values in place.
            GameRoundEnd();
            var codeInfo = Record.GetCurRound();
            if (codeInfo != null)
                Record.EnCodePassRound(codeInfo);
        }

        public override void GameRoundStart()
        {
            base.GameRoundStart();
            gamePass.LoadRound();
            gamePass.RoundStart();
        }

        public void GameRoundEnd()
        {
            gamePass.RoundEnd();
        }

        public override void InitGameDataAndPnl()
        {
            base.InitGameDataAndPnl();
            gamePass.RoundEnd();
        }
        /// <summary>
        /// 提示
        /// </summary>
        /// <param name="msg"></param>
        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            // The pass shows the hint only when the server reports that the help use succeeded.
            if (msg.gameUseHelp_S2C.isSuccess)
            {
                gamePass.OnHelp();
            }
        }
    }
}
