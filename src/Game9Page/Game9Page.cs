/*
 * Connects the colour-word game to the shared page flow. It builds the round data record, loads
 * the actor table, and passes round load, round start and successful help replies on to the
 * Game9Pass component that runs the questions.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using protocol;

namespace Game9Page
{
    public class Game9Page : GamePageBase
    {
        public Game9Pass GamePass;

        public Game9DataRecord Record;

        public JsonData ActorConfig;

        public override void InitGameModel()
        {
            Record = new Game9DataRecord(GameManager.Instance.GetGameConfig());
            gameModel = Record;

            // Must be loaded before GamePass.Init, which builds its actor list from this JSON.
            ActorConfig = BundleManager.Instance.GetJsonData("Game9Actorconfig", PageManager.Instance.CurrentPage.name);

            GamePass.Init(this);

            AllInit(GameCountDownType.Time, false);
        }

        public override void LoadRoundConfig(int targetRound)
        {
            base.LoadRoundConfig(targetRound);

            Game9RoundConfig _roundConfig = Record.GetCurRound();

            // A null round leaves both the colour count and the pass unchanged.
            if (_roundConfig != null)
            {
                Record.EnCodePassRound(_roundConfig);

                GamePass.LoadRound();
            }
        }

        public override void GameRoundStart()
        {
            base.GameRoundStart();

            GamePass.RoundStart();
        }

        public override void HelpResponse(Msg_S2C msg)
        {
            base.HelpResponse(msg);
            // Only a successful help reply answers the question, and it is always scored as right.
            if (msg.gameUseHelp_S2C.isSuccess)
            {
                GamePass.HelpResponse();
            }
        }
    }
}
