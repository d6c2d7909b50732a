// Stand-in for the game's server: the rules of mini-game 20 (sudoku the page generates).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 20: the page generates a palaceNum × palaceNum sudoku (irregular blocks, at most 6: the number
    /// buttons and block colours of Game20Page.prefab) with knownCount cells given; a full grid without
    /// clashes is one right report and ends the round.
    /// </summary>
    public class Game20Rules : GameRules
    {
        public override int GameId { get { return 20; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return 1; }

        public override int Points(GameRun run) { return 10 * run.Config.Game20Round[run.Round - 1].palaceNum; }

        public override int GameTime(int level) { return 300; }

        public override int LevelUpScore(int level) { return 80 + 20 * level; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            int palace = Math.Min(6, 4 + (level - 1) / 5 + (round - 1) / 2);
            int cells = palace * palace;
            cfg.Game20Round.Add(new Game20RoundConfig
            {
                passId = round,
                palaceNum = palace,
                knownCount = Math.Max(cells / 3, cells - 4 - level - 2 * (round - 1))
            });
        }
    }
}
