// Stand-in for the game's server: one mini-game's rules (its round configs and how a report scores).
// Each mini-game adds a subclass in its own file (Games/Game<N>Rules.cs); GameRules.All finds them by reflection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The server side of one mini-game. A subclass says which game it is and fills the game's round
    /// configs; the rest has defaults it may override: game length, rounds, target, errors, helps,
    /// when a round is over and what a report scores.
    /// </summary>
    public abstract class GameRules
    {
        /// <summary>The highest level a game has.</summary>
        public const int MaxLevel = 999;

        /// <summary>GameConfig.GameID of the game these rules are for.</summary>
        public abstract int GameId { get; }

        /// <summary>
        /// Adds the round config of one round (1-based) to the game's list, e.g.
        /// cfg.Game9Round.Add(new Game9RoundConfig { ... }). Values must fit the game's data tables
        /// (read them with Table).
        /// </summary>
        public abstract void AddRound(GameConfig cfg, int level, int round, Random rnd);

        /// <summary>Seconds a game lasts at this level (ServerState.GameSeconds overrides it).</summary>
        public virtual int GameTime(int level) { return 60; }

        /// <summary>Number of rounds at this level.</summary>
        public virtual int RoundCount(int level) { return 1; }

        /// <summary>Score that passes the level (the top bar's target).</summary>
        public virtual int LevelUpScore(int level) { return 50 + 10 * level; }

        /// <summary>Mistakes allowed in the whole game; the game ends when they are used up.</summary>
        public virtual int Errors(int level) { return 5; }

        /// <summary>
        /// The helps of a game, used in this order: free ones first, then paid ones charged
        /// HelpConsumeNum gold (HelpType.GOLD) or diamonds (HelpType.DIAMOND) each.
        /// </summary>
        public virtual List<GameHelpModel> Helps(int level)
        {
            return new List<GameHelpModel>
            {
                new GameHelpModel { HelpType = HelpType.FREE, HelpCount = 1, HelpConsumeNum = 0 },
                new GameHelpModel { HelpType = HelpType.GOLD, HelpCount = 1, HelpConsumeNum = 50 },
                new GameHelpModel { HelpType = HelpType.DIAMOND, HelpCount = 1, HelpConsumeNum = 5 }
            };
        }

        /// <summary>Right answers that finish the current round; 0: the round lasts until the game ends.</summary>
        public virtual int RoundGoal(GameRun run) { return 0; }

        /// <summary>Points of one right answer before the combo multiple.</summary>
        public virtual int Points(GameRun run) { return 10; }

        /// <summary>
        /// Scores one report. Default: RIGHT adds Points × resultCount × combo multiple and counts
        /// toward the round goal; WRONG uses up resultCount mistakes and breaks the combo; MISS breaks
        /// the combo only.
        /// </summary>
        public virtual void Score(GameRun run, ReportOperationAction_C2S report)
        {
            int count = Math.Max(1, report.resultCount);
            switch (report.action)
            {
                case ActionResultEnum.RIGHT:
                    run.Right(Points(run), count);
                    break;
                case ActionResultEnum.WRONG:
                    run.Wrong(count);
                    break;
                default:
                    run.Combo = 0;
                    break;
            }
        }

        /// <summary>The full config of a game at a level, as GET_GAME_PROCESS_S2C carries it.</summary>
        public GameConfig BuildConfig(ServerState state, int level, GameBattleType type, Random rnd)
        {
            DataFolder = state.DataFolder;
            GameConfig cfg = new GameConfig
            {
                GameID = GameId,
                Type = type,
                GameCommonConfig = new GameCommonConfig
                {
                    GameTime = state.GameSeconds > 0 ? state.GameSeconds : GameTime(level),
                    TimerStartScore = LevelUpScore(level) * 2,
                    LevelUpScore = LevelUpScore(level),
                    Error = Errors(level),
                    Level = level,
                    RoundCount = RoundCount(level)
                }
            };
            cfg.GameCommonConfig.GameHelpModel.AddRange(Helps(level));
            for (int round = 1; round <= cfg.GameCommonConfig.RoundCount; round++)
            {
                AddRound(cfg, level, round, rnd);
            }
            // The target stays within what a perfect game can score.
            int best = BestScore(cfg);
            if (best >= 0 && best < cfg.GameCommonConfig.LevelUpScore) cfg.GameCommonConfig.LevelUpScore = best;
            return cfg;
        }

        /// <summary>
        /// The score of a perfect game of the config (each round's goal answered right in a row), or -1 when a round
        /// lasts the whole game (the score has no bound but the time).
        /// </summary>
        private int BestScore(GameConfig cfg)
        {
            GameRun run = new GameRun { Rules = this, Config = cfg, GameId = GameId, Level = cfg.GameCommonConfig.Level };
            for (; run.Round <= cfg.GameCommonConfig.RoundCount; run.Round++)
            {
                int goal = RoundGoal(run);
                if (goal <= 0) return -1;
                run.Right(Points(run), goal);
            }
            return run.Score;
        }

        /// <summary>The server's data folder (the game's StreamingAssets) while a config is built on this thread.</summary>
        [ThreadStatic]
        private static string DataFolder;

        /// <summary>A data table of the game: bundle folder and name, e.g. Table("Game5Page", "Game5MapConfig").</summary>
        protected JsonData Table(string bundle, string name)
        {
            string file = Path.Combine(DataFolder, bundle, name + ".json");
            return File.Exists(file) ? JsonMapper.ToObject(File.ReadAllText(file)) : null;
        }

        private static Dictionary<int, GameRules> all;

        /// <summary>Every mini-game's rules in this assembly, by game id.</summary>
        public static Dictionary<int, GameRules> All
        {
            get
            {
                if (all == null)
                {
                    Dictionary<int, GameRules> found = new Dictionary<int, GameRules>();
                    foreach (Type type in typeof(GameRules).Assembly.GetTypes())
                    {
                        if (type.IsSubclassOf(typeof(GameRules)) && !type.IsAbstract)
                        {
                            GameRules rules = (GameRules)Activator.CreateInstance(type);
                            found[rules.GameId] = rules;
                        }
                    }
                    all = found;
                }
                return all;
            }
        }

        /// <summary>The rules of a game, or null when the server has none.</summary>
        public static GameRules Of(int gameId)
        {
            GameRules rules;
            return All.TryGetValue(gameId, out rules) ? rules : null;
        }
    }
}
