// Stand-in for the game's server: the rules of mini-game 15 (drag the pieces to fill the board).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 15: each round is a board of Game15Page/Game15MapConfig (its PassID) cut into pieces; the board
    /// filled is one right report and ends the round. Later levels start at later boards.
    /// </summary>
    public class Game15Rules : GameRules
    {
        public override int GameId { get { return 15; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return 1; }

        public override int Points(GameRun run) { return 30; }

        public override int LevelUpScore(int level) { return 60 + 10 * level; }

        public override int GameTime(int level) { return 180; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData passes = Table("Game15Page", "Game15MapConfig");
            int count = passes == null ? 1 : passes.Count;
            cfg.Game15Round.Add(new Game15RoundConfig { passID = int.Parse(passes[(level - 1 + round - 1) % count]["PassID"].ToString()) });
        }
    }
}
