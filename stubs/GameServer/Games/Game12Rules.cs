// Stand-in for the game's server: the rules of mini-game 12 (shoot each target fish once with the turret).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 12: target fish and decoy fish swim around (actors of Game12Page/Game12ActorConfig); the turret has as
    /// many shots as there are targets. A shot at a target not hit yet is right, one at a fish already hit wrong;
    /// the round is over when the shots are used. GenTarget / GenInterferon / GenEnv are "actorId,scale,count"
    /// ("-1": none).
    /// </summary>
    public class Game12Rules : GameRules
    {
        public override int GameId { get { return 12; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return int.Parse(run.Config.Game12Round[run.Round - 1].GenTarget.Split(',')[2]); }

        public override void Score(GameRun run, ReportOperationAction_C2S report)
        {
            base.Score(run, report);
            // A wrong shot uses up a shot as well.
            if (report.action == ActionResultEnum.WRONG) run.RoundRights++;
        }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData actors = Table("Game12Page", "Game12ActorConfig");
            string target = actors == null ? "1" : actors[0]["ActorId"].ToString();
            string decoy = actors == null || actors.Count < 2 ? "-1" : actors[1]["ActorId"].ToString();
            int targets = Math.Min(6, 2 + (round - 1) + (level - 1) / 4);
            cfg.Game12Round.Add(new Game12RoundConfig
            {
                RoundId = round,
                GenTarget = target + ",1," + targets,
                GenInterferon = decoy == "-1" ? "-1" : decoy + ",1," + Math.Min(4, 1 + (level - 1) / 3),
                GenEnv = "-1",
                CDTime = 0.5f,
                MoveSpeed = 80 + 10 * (level - 1),
                RotateSpeed = 2
            });
        }
    }
}
