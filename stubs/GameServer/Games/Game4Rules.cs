// Stand-in for the game's server: the rules of mini-game 4 (picture logic, a nonogram).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 4: one picture of Game4Page/Game4MapConfig a game (rows keyed by the pass id, 5 × 5: the page's grid
    /// lays out 5 cells a row), the next pass at each level; the page reports only the solved picture, which
    /// ends the game and passes the level. The time (Progress countdown) is the limit.
    /// </summary>
    public class Game4Rules : GameRules
    {
        public override int GameId { get { return 4; } }

        public override int RoundGoal(GameRun run) { return 1; }

        public override int LevelUpScore(int level) { return 100; }

        public override int Points(GameRun run) { return LevelUpScore(run.Level); }

        public override int GameTime(int level) { return 120; }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData maps = Table("Game4Page", "Game4MapConfig");
            int passes = 0;
            for (int i = 0; maps != null && i < maps.Count; i++)
            {
                passes = Math.Max(passes, int.Parse(maps[i]["PassId"].ToString()));
            }
            int pass = passes == 0 ? 1 : (level - 1) % passes + 1;
            cfg.Game4Round.Add(new Game4RoundConfig
            {
                RoundId = pass,
                CheckerName = "checker_" + pass,
                AnswerPicName = "game4_pic_" + pass,
                AnswerName = (990400000 + pass).ToString()
            });
        }
    }
}
