// Stand-in for the game's server: the rules of mini-game 14 (swipe the way the hint says the arrows go).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 14: a field of arrows scrolls one way while facing another; the lit hint says which counts (moving,
    /// facing, or either reversed: IsMove, IsReverse, IsAntiMove, IsAntiReverse switch them on). A swipe that way
    /// is right, another way or none within NoInputAutoSwitchTime seconds wrong.
    /// </summary>
    public class Game14Rules : GameRules
    {
        public override int GameId { get { return 14; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            cfg.Game14Round.Add(new Game14RoundConfig
            {
                RoundId = round,
                IsMove = 1,
                IsReverse = 1,
                IsAntiMove = level >= 4 ? 1 : 0,
                IsAntiReverse = level >= 8 ? 1 : 0,
                MoveSpeed = 150 + 15 * level,
                NoInputAutoSwitchTime = Math.Max(1.5f, 4 - 0.2f * (level - 1))
            });
        }
    }
}
