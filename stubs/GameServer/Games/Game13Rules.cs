// Stand-in for the game's server: the rules of mini-game 13 (tap the numbers in ascending order).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 13: entityCount numbers from numberMin..numberMax appear on a board of Game13Page/Game13MapConfig
    /// (sometimes a marked "!" tile among them); each tap of the lowest number left is right, any other tap
    /// wrong. The page builds a new set after each one, so a round lasts the whole game.
    /// </summary>
    public class Game13Rules : GameRules
    {
        public override int GameId { get { return 13; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData maps = Table("Game13Page", "Game13MapConfig");
            int map = Math.Min(maps == null ? 1 : maps.Count, 1 + (level - 1) / 5);
            int cells = maps == null ? 9 : int.Parse(maps[map - 1]["MapRow"].ToString()) * int.Parse(maps[map - 1]["MapColumn"].ToString());
            int count = Math.Min(cells, 3 + (level - 1) / 2);
            cfg.Game13Round.Add(new Game13RoundConfig
            {
                passID = round,
                numberMin = 1,
                numberMax = count * (2 + (level - 1) / 5),
                entityCount = count,
                markRatio = level >= 3 ? 0.3f : 0,
                mapConfigId = map
            });
        }
    }
}
