// Stand-in for the game's server: the rules of mini-game 3 (left or right: which group holds the piece).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 3: one round for the whole game; each tap on Left or Right is scored right or wrong. The groups swap
    /// pieces every exchangeTimeRange[0] seconds, shrinking by exchangeReductionTime down to exchangeTimeRange[1].
    /// Shapes and colours are at most the page's (Game3Page.prefab: 4 sprites, 3 colours).
    /// </summary>
    public class Game3Rules : GameRules
    {
        public override int GameId { get { return 3; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            int step = Math.Min(2, (level - 1) / 5);
            Game3RoundConfig config = new Game3RoundConfig
            {
                passId = round,
                exchangeReductionTime = 1,
                elementShapeCount = 3 + Math.Min(step, 1),
                elementColorCount = 2 + Math.Min(step, 1),
                elementCount = 6 + 2 * step,
                colorProbability = 0.2f + 0.1f * step,
                helpAutoDisposeCount = 3
            };
            config.exchangeTimeRange.Add(8 - step);
            config.exchangeTimeRange.Add(4 - step);
            cfg.Game3Round.Add(config);
        }
    }
}
