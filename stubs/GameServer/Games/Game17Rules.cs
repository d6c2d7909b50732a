// Stand-in for the game's server: the rules of mini-game 17 (pick the numbers that make the target sum).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 17: a target between targetMin and targetMax is shown with formTargetCount numbers that add up to it
    /// and interfereCount decoys, on a board of Game17Page/Game17MapConfig. The target reached is right (worth
    /// 10 a number picked); picks that can no longer reach it are wrong. The page builds the next sum itself.
    /// </summary>
    public class Game17Rules : GameRules
    {
        public override int GameId { get { return 17; } }

        public override int Points(GameRun run) { return 10 * run.Config.Game17Round[run.Round - 1].formTargetCount; }

        public override int LevelUpScore(int level) { return 80 + 20 * level; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData maps = Table("Game17Page", "Game17MapConfig");
            int map = Math.Min(maps == null ? 1 : maps.Count, 1 + (level - 1) / 5);
            int cells = maps == null ? 9 : int.Parse(maps[map - 1]["MapRow"].ToString()) * int.Parse(maps[map - 1]["MapColumn"].ToString());
            int form = Math.Min(4, 2 + (level - 1) / 4);
            int target = 10 + 3 * level;
            cfg.Game17Round.Add(new Game17RoundConfig
            {
                passID = round,
                targetMin = target,
                targetMax = target + 5,
                formTargetCount = form,
                interfereCount = Math.Min(cells - form, 2 + (level - 1) / 3),
                mapConfigId = map
            });
        }
    }
}
