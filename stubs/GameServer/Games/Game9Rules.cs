// Stand-in for the game's server: the rules of mini-game 9 (colour words), the reference for the other games.
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 9: answer whether the lower word's colour is the colour the upper card names. Three rounds of
    /// RoundGoal right answers each; a round draws more colours as it goes, at most the colours of
    /// Game9Page/Game9Actorconfig.
    /// </summary>
    public class Game9Rules : GameRules
    {
        public override int GameId { get { return 9; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return 5; }

        public override int LevelUpScore(int level) { return 100 + 10 * level; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData colours = Table("Game9Page", "Game9Actorconfig");
            int available = colours == null ? 2 : colours.Count;
            cfg.Game9Round.Add(new Game9RoundConfig
            {
                RoundId = round,
                ColorCount = Math.Min(available, 2 + (level - 1) / 3 + (round - 1))
            });
        }
    }
}
