// Stand-in for the game's server: the rules of mini-game 18 (two-lane runner) and its own report,
// REPORT_G18_OPERATION_ACTION.
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 18: the player's car runs down a track and switches lanes on each tap; a plus item met is worth
    /// PerPlusScore (the distance itself scores nothing: DisPlusScore 0), an obstacle met is a mistake. Speed
    /// tiers ("speed,minGap,maxGap,mileageLimit,disPlusScore;...") rise with the mileage; help makes the car
    /// invincible ("speed,minGap,maxGap,seconds,disScore").
    /// </summary>
    public class Game18Rules : GameRules
    {
        public override int GameId { get { return 18; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            int speed = 500 + 20 * level;
            cfg.Game18Round.Add(new Game18RoundConfig
            {
                RoundId = round,
                PlusSpeed = speed + ",400,700,3000,0;" + (speed + 100) + ",350,650,8000,0;" + (speed + 200) + ",300,600,1000000,0",
                Invincible = (speed + 300) + ",300,500,3,0",
                PerPlusScore = 10,
                MileageSpace = 1000,
                CollisonTime = 1
            });
        }
    }

    /// <summary>
    /// REPORT_G18_OPERATION_ACTION: game 18's reports. A plus item (COLLIDE_GOLD) is a right answer worth the
    /// round's PerPlusScore, an obstacle (COLLIDE_OBSTACLE) a mistake; a speed change (VARIABLE_SPEED) scores
    /// nothing. The answer is REPORT_OPERATION_ACTION_S2C, as for the other games (the page's top bar takes it);
    /// the game ends when the mistakes are used up.
    /// </summary>
    public static class Game18Handlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            gate.On(ProtoId.REPORT_G18_OPERATION_ACTION_C2S, (s, m) => Report(state, s, m.reportG18OperationAction_C2S));
        }

        private static void Report(ServerState state, Session s, ReportG18OperationAction_C2S req)
        {
            GameRun run = s.User.Game;
            if (run == null || req == null || run.GameId != 18 || !run.Started || run.Over) return;
            if (req.actionType == G18OperationActionType.COLLIDE_GOLD)
            {
                run.Right(run.Config.Game18Round[run.Round - 1].PerPlusScore, 1);
            }
            else if (req.actionType == G18OperationActionType.COLLIDE_OBSTACLE)
            {
                run.Wrong(1);
            }
            else
            {
                return;
            }
            state.GameFlow.Scored(s, run);
        }
    }
}
