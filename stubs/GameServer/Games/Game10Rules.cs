// Stand-in for the game's server: the rules of mini-game 10 (tap the cells in the order they lit up).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 10: targetCount cells light up one after another (blue runs in lit order, red runs in reverse; the
    /// runs alternate AlternateNum times), the board may flip or turn (flip codes 0..3), then the player taps
    /// them in order. Each tap in order is right; a tap out of order is wrong and ends the round, as does the
    /// last target. Boards are rows of Game10Page/Game10MapConfig.
    /// </summary>
    public class Game10Rules : GameRules
    {
        public override int GameId { get { return 10; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return run.Config.Game10Round[run.Round - 1].targetCount; }

        public override void Score(GameRun run, ReportOperationAction_C2S report)
        {
            base.Score(run, report);
            // A tap out of order ends the sequence: the round is over.
            if (report.action == ActionResultEnum.WRONG) run.RoundRights = RoundGoal(run);
        }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData maps = Table("Game10Page", "Game10MapConfig");
            int mapCount = maps == null ? 1 : maps.Count;
            int map = Math.Min(mapCount, 1 + (level - 1) / 5);
            int cells = maps == null ? 9 : int.Parse(maps[map - 1]["MapRow"].ToString()) * int.Parse(maps[map - 1]["MapColumn"].ToString());
            // From round 2 on the sequence has a blue and a red run (at least one cell each, two in the first).
            int alternate = round >= 2 ? 1 : 0;
            Game10RoundConfig config = new Game10RoundConfig
            {
                passId = round,
                AlternateNum = alternate,
                targetCount = Math.Min(cells - 1, 3 + (round - 1) + (level - 1) / 3),
                mapConfigId = map,
                flipCount = level >= 3 ? 1 + (level - 3) / 5 : 0,
                isRandom = 1,
                startColor = alternate == 0 ? 1 : 0
            };
            config.flipMode.AddRange(new[] { 0, 1, 2, 3 });
            cfg.Game10Round.Add(config);
        }
    }
}
