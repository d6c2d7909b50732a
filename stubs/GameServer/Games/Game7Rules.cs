// Stand-in for the game's server: the rules of mini-game 7 (drag a path between targets around hidden bombs).
using System;
using System.Collections.Generic;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 7: bombs are shown for observeTime seconds, then the player drags a path from one target to the
    /// other; a path without bombs is right, one over bombs is wrong (one mistake a bomb). Each round is one
    /// path. The board (Game7MapConfig) and bomb count must have layouts in Game7Page/Game7MapDataConfig.
    /// </summary>
    public class Game7Rules : GameRules
    {
        public override int GameId { get { return 7; } }

        public override int RoundCount(int level) { return 3; }

        public override int RoundGoal(GameRun run) { return 1; }

        public override void Score(GameRun run, ReportOperationAction_C2S report)
        {
            base.Score(run, report);
            // One path a round: a path over bombs ends the round as well.
            if (report.action == ActionResultEnum.WRONG) run.RoundRights++;
        }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            JsonData layouts = Table("Game7Page", "Game7MapDataConfig");
            List<JsonData> boards = new List<JsonData>();
            for (int map = 1 + (level - 1) / 5; map >= 1 && boards.Count == 0; map--)
            {
                for (int i = 0; layouts != null && i < layouts.Count; i++)
                {
                    if (layouts[i]["MapConfigId"].ToString() == map.ToString()) boards.Add(layouts[i]);
                }
            }
            // Round n plays the n-th layout of the board (its bomb count picks it).
            JsonData board = boards[(round - 1) % boards.Count];
            Game7RoundConfig config = new Game7RoundConfig
            {
                passId = round,
                observeTime = 2,
                bombNum = int.Parse(board["BombsNum"].ToString()),
                mapConfigId = int.Parse(board["MapConfigId"].ToString()),
                flipCount = level >= 6 ? 1 : 0,
                isRandom = 1
            };
            config.flipMode.AddRange(new[] { 0, 1, 2, 3 });
            cfg.Game7Round.Add(config);
        }
    }
}
