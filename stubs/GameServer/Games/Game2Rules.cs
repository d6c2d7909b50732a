// Stand-in for the game's server: the rules of mini-game 2 (find the one item unlike the others).
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 2: a board of sprite × colour items where exactly one item is unique; tapping it is right, tapping
    /// any other is wrong. Three rounds of RoundGoal right taps; boards grow with round and level, rotating items
    /// come in from level 6. Sprite and colour groups are the page's (Game2Page.prefab: 2 sprite groups of 4,
    /// 2 colour groups of 3).
    /// </summary>
    public class Game2Rules : GameRules
    {
        public override int GameId { get { return 2; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return 4; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            int step = Math.Min(3, (level - 1) / 5 + round - 1);
            Game2RoundConfig config = new Game2RoundConfig
            {
                passId = round,
                spriteCount = 3 + Math.Min(step, 1),
                colorCount = 2 + Math.Min(step, 1),
                elementTypeCount = 3 + step,
                elementCount = 9 + 3 * step,
                clockwiseCount = level >= 6 ? 2 : 0,
                anticlockwise = 0
            };
            config.elementGroupIndex.AddRange(step >= 2 ? new List<int> { 0, 1 } : new List<int> { rnd.Next(2) });
            config.colorGroupIndex.Add(rnd.Next(2));
            cfg.Game2Round.Add(config);
        }
    }
}
