// Stand-in for the game's server: one game a player is playing (config, clock, score, mistakes, helps) and
// the per-game records it keeps for each player.
using System;
using System.Collections.Generic;
using System.Threading;
using protocol;

namespace GameServer
{
    /// <summary>
    /// A game from GET_GAME_PROCESS (or a match) to its settle. The clock starts StartDelay seconds after
    /// START_GAME (the player's 3-2-1) and the game is settled when its GameTime has run out.
    /// </summary>
    public class GameRun
    {
        public User User;
        /// <summary>The connection the game is played on (replies and pushes go there).</summary>
        public Session Session;
        public GameRules Rules;
        public GameBattleType Type;
        public int GameId;
        public int Level;
        public GameConfig Config;
        /// <summary>Set by START_GAME; 0 before.</summary>
        public int RecordId;

        public int Round = 1;
        public int Score;
        public int ErrorsLeft;
        public int Rights;
        public int RoundRights;
        public int Combo;
        /// <summary>The longest run of right answers.</summary>
        public int MaxCombo;
        /// <summary>Helps left per type, in the config's order.</summary>
        public readonly List<GameHelpModel> HelpsLeft = new List<GameHelpModel>();

        public bool Started;
        public bool Over;
        /// <summary>Settled as passed by GAME_OVER_SUCCESS_C2S.</summary>
        public bool ForcedPass;
        /// <summary>When the clock runs (START_GAME + StartDelay) and when it runs out.</summary>
        public DateTime ClockStart;
        public DateTime ClockEnd;
        /// <summary>The settle message sent at the end (sent again for REQUEST_GAME_SETTLE_BY_ID).</summary>
        public Msg_S2C Settle;
        /// <summary>How many times the settle was sent (again for each REQUEST_GAME_SETTLE_BY_ID).</summary>
        public int SettlesSent;

        /// <summary>The delegation task played (COLLEGE), else null.</summary>
        public DelegationTask Task;
        /// <summary>Other players of a match (battle modes): user id and score, kept by the match's code.</summary>
        public readonly List<BattlePlayerResult> Opponents = new List<BattlePlayerResult>();
        /// <summary>Room for a mini-game's own state between reports.</summary>
        public object Extra;

        internal System.Threading.Timer Timer;

        public int GameTime { get { return Config.GameCommonConfig.GameTime; } }
        public int Target { get { return Config.GameCommonConfig.LevelUpScore; } }
        public int RoundCount { get { return Config.GameCommonConfig.RoundCount; } }

        /// <summary>Whole seconds of play left (GameTime before the clock runs, 0 once over).</summary>
        public int TimeLeft
        {
            get
            {
                if (Over) return Math.Max(0, (int)Math.Floor((ClockEnd - EndedAt).TotalSeconds));
                if (!Started || DateTime.Now < ClockStart) return GameTime;
                return Math.Max(0, (int)Math.Ceiling((ClockEnd - DateTime.Now).TotalSeconds));
            }
        }

        /// <summary>When the game ended.</summary>
        public DateTime EndedAt;

        /// <summary>Combo multiple: 1 plus 0.5 for each 5 right answers in a row, at most 2.</summary>
        public double ComboMultiple { get { return Math.Min(2.0, 1.0 + 0.5 * (Combo / 5)); } }

        /// <summary>Passed: the target reached (or the pass button).</summary>
        public bool Passed { get { return ForcedPass || Score >= Target; } }

        /// <summary>Right answers: points × count × combo multiple; they count toward the round goal.</summary>
        public void Right(int points, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Combo++;
                MaxCombo = Math.Max(MaxCombo, Combo);
                Score += (int)Math.Round(points * ComboMultiple);
            }
            Rights += count;
            RoundRights += count;
        }

        /// <summary>Mistakes: they use up the mistakes allowed and break the combo.</summary>
        public void Wrong(int count)
        {
            ErrorsLeft = Math.Max(0, ErrorsLeft - count);
            Combo = 0;
        }

        /// <summary>Back to the start of the config (a new START_GAME on the same config).</summary>
        public void Reset()
        {
            Round = 1;
            Score = 0;
            Rights = 0;
            RoundRights = 0;
            Combo = 0;
            MaxCombo = 0;
            ErrorsLeft = Config.GameCommonConfig.Error;
            HelpsLeft.Clear();
            foreach (GameHelpModel help in Config.GameCommonConfig.GameHelpModel)
            {
                HelpsLeft.Add(new GameHelpModel { HelpType = help.HelpType, HelpCount = help.HelpCount, HelpConsumeNum = help.HelpConsumeNum });
            }
            Started = false;
            Over = false;
            ForcedPass = false;
            Settle = null;
            SettlesSent = 0;
        }

        internal void StopTimer()
        {
            if (Timer != null) Timer.Dispose();
            Timer = null;
        }
    }

    /// <summary>
    /// What the server keeps of one player's training in one game.
    /// </summary>
    public class GameRecord
    {
        /// <summary>The training level (never below 1): the level the next challenge starts at.</summary>
        public int Level = 1;
        /// <summary>The highest level reached by passing; grades up to it are open.</summary>
        public int Reached = 1;
        public int MaxScore;
        /// <summary>Grades bought (REQUEST_UNLOCK_GAME_GRADE).</summary>
        public readonly HashSet<int> BoughtGrades = new HashSet<int>();
        /// <summary>Scores of past challenges, newest last.</summary>
        public readonly List<ScoreRecord> Scores = new List<ScoreRecord>();
    }

    public partial class User
    {
        /// <summary>Per game id.</summary>
        public readonly Dictionary<int, GameRecord> GameRecords = new Dictionary<int, GameRecord>();
        /// <summary>The game being played or last played (kept after its settle for the settle by id).</summary>
        public GameRun Game;
        /// <summary>Ended games by record id (REQUEST_GAME_DATE / REQUEST_GAME_SETTLE_BY_ID).</summary>
        public readonly Dictionary<int, GameRun> EndedGames = new Dictionary<int, GameRun>();

        public GameRecord RecordOf(int gameId)
        {
            GameRecord record;
            if (!GameRecords.TryGetValue(gameId, out record))
            {
                record = new GameRecord();
                GameRecords.Add(gameId, record);
            }
            return record;
        }
    }

    public partial class ServerState
    {
        /// <summary>Power one challenge or delegation game costs.</summary>
        public int GamePower = 5;
        /// <summary>When above 0, every game lasts this many seconds instead of its rules' length (short games for tests).</summary>
        public int GameSeconds;
        /// <summary>Seconds from START_GAME to the clock's start: the player's 3-2-1 countdown.</summary>
        public float StartDelay = 3;
        /// <summary>Price of opening a grade above the first: gold (payId 1) and diamonds (payId 2) per grade step.</summary>
        public int GradeGoldPrice = 300;
        public int GradeDiamondPrice = 30;
        /// <summary>Gold given for a passed challenge, per level.</summary>
        public int PassGoldPerLevel = 10;

        /// <summary>
        /// Called for SYNC_READY_STATE of a battle-mode game (the match's code sets it); single modes are answered by
        /// GameFlow itself.
        /// </summary>
        public Action<Session, SyncReadyState_C2S, GameRun> BattleReady;
        /// <summary>
        /// Called when a battle-mode game ends, before its settle; true holds the settle back (a battle between two
        /// players waits for the other game, and the match's code settles both).
        /// </summary>
        public Func<GameRun, bool> BattleFinished;
        /// <summary>Called with a battle-mode settle before it is sent, to add the match's results (rewards, levels).</summary>
        public Action<GameRun, Msg_S2C> BattleSettled;
        /// <summary>Called after each scored report of a battle-mode game (e.g. to move the robot's score).</summary>
        public Action<GameRun> BattleReported;

        private int nextGameRecordId = 1;

        public int NewGameRecordId()
        {
            return nextGameRecordId++;
        }

        public readonly Random GameRandom = new Random();
    }
}
