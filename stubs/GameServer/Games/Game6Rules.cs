// Stand-in for the game's server: the rules of mini-game 6 (deflector board: where does the shot come out).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 6: each round is one shot: the player picks the border cell where the shot leaves the board after
    /// EjectionTimes deflectors (plus JammingEjection decoys). Right or wrong, the pick ends the round. The board is
    /// 4 × 4 inside its border cells (the page's grid lays out 6 cells a row); levels add deflectors and decoys.
    /// </summary>
    public class Game6Rules : GameRules
    {
        public override int GameId { get { return 6; } }

        public override int RoundCount(int level) { return 5; }

        public override int RoundGoal(GameRun run) { return 1; }

        public override int Points(GameRun run) { return run.Config.Game6Round[run.Round - 1].RoundScore; }

        public override void Score(GameRun run, ReportOperationAction_C2S report)
        {
            base.Score(run, report);
            // One pick a round: a wrong one ends the round as well.
            if (report.action == ActionResultEnum.WRONG) run.RoundRights++;
        }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            cfg.Game6Round.Add(new Game6RoundConfig
            {
                RoundId = round,
                Row = 4,
                Col = 4,
                Width = 100,
                Height = 100,
                JammingEjection = Math.Min(3, (level - 1) / 3),
                EjectionTimes = Math.Min(4, 1 + (level - 1) / 4 + (round - 1) / 2),
                ShowEjcTIme = 3,
                RoundScore = 10 + 5 * ((level - 1) / 5)
            });
        }
    }
}
