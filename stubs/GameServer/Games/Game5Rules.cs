// Stand-in for the game's server: the rules of mini-game 5 (memory flip: tap the cells shown).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 5: targetCount cells are shown for observeTime seconds, the board may flip or turn (flip codes 0..3:
    /// horizontal, vertical, clockwise, anticlockwise), then each target tapped is right and any other cell
    /// wrong. A round ends when all its targets are found. Boards are rows of Game5Page/Game5MapConfig.
    /// </summary>
    public class Game5Rules : GameRules
    {
        public override int GameId { get { return 5; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return run.Config.Game5Round[run.Round - 1].targetCount; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData maps = Table("Game5Page", "Game5MapConfig");
            int mapCount = maps == null ? 1 : maps.Count;
            int map = Math.Min(mapCount, 1 + (level - 1) / 5);
            int cells = maps == null ? 9 : int.Parse(maps[map - 1]["MapRow"].ToString()) * int.Parse(maps[map - 1]["MapColumn"].ToString());
            Game5RoundConfig config = new Game5RoundConfig
            {
                passId = round,
                observeTime = 2,
                targetCount = Math.Min(cells / 2, 2 + round + (level - 1) / 3),
                mapConfigId = map,
                flipCount = level >= 3 ? 1 + (level - 3) / 5 : 0,
                isRandom = 1
            };
            config.flipMode.AddRange(new[] { 0, 1, 2, 3 });
            cfg.Game5Round.Add(config);
        }
    }
}
