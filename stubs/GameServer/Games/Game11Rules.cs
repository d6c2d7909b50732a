// Stand-in for the game's server: the rules of mini-game 11 (tap the right items that pop up, leave the decoys).
using System;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Game 11: items pop up in the slots every refreshSpaceTime seconds and stay elementStayTime (× the item's
    /// ratio); tapping a right item (rightElementId) is right, tapping a decoy (interfereId) wrong. One round that
    /// lasts the whole game. The item ids are those of the templates on the page (Game11Page prefab values):
    /// 1 and 2 right, 3 and 4 decoys.
    /// </summary>
    public class Game11Rules : GameRules
    {
        public override int GameId { get { return 11; } }

        /// <summary>A right item let go breaks the combo; a decoy let go is what the player should do.</summary>
        public override void Score(GameRun run, ReportOperationAction_C2S report)
        {
            if (report.action == ActionResultEnum.MISS && !run.Config.Game11Round[run.Round - 1].rightElementId.Contains(report.itemId)) return;
            base.Score(run, report);
        }

        public override void AddRound(GameConfig cfg, int level, int round, Random rnd)
        {
            Game11RoundConfig config = new Game11RoundConfig
            {
                passID = round,
                maxElementCount = Math.Min(5, 2 + (level - 1) / 3),
                refreshSpaceTime = Math.Max(0.4f, 1.2f - 0.1f * ((level - 1) / 2)),
                elementStayTime = Math.Max(2, 4 - (level - 1) / 5),
                interfereRatio = Math.Min(0.5f, 0.3f + 0.02f * (level - 1))
            };
            config.rightElementId.AddRange(new[] { 1, 2 });
            config.interfereId.AddRange(new[] { 3, 4 });
            cfg.Game11Round.Add(config);
        }
    }
}
