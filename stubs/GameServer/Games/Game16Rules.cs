// Stand-in for the game's server: the rules of mini-game 16 (mental arithmetic on falling formulas).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 16: formulas fall; the answer typed on the keypad clears each formula that has it (right). Operator
    /// codes are OPERATORTYPE's (1..4: add, subtract, multiply, divide); numbers have MinDigitsNum up to
    /// MaxDigitsNum - 1 digits, OperatorMinNum up to OperatorMaxNum - 1 operators (the page's Random.Range).
    /// </summary>
    public class Game16Rules : GameRules
    {
        public override int GameId { get { return 16; } }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            cfg.Game16Round.Add(new Game16RoundConfig
            {
                RoundId = round,
                MoveSpeed = 120 + 10 * level,
                GenMinTime = 2.5f,
                GenMaxTime = 4,
                SpecialGenScore = 50,
                LerpScore = 0,
                LerpGenTime = 0,
                LerpMoveSpeed = 0,
                Operator = level < 3 ? "1,2" : level < 6 ? "1,2,3" : "1,2,3,4",
                OperatorMinNum = 1,
                OperatorMaxNum = level < 8 ? 2 : 3,
                MinDigitsNum = 1,
                MaxDigitsNum = level < 5 ? 2 : 3
            });
        }
    }
}
