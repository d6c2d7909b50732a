// Stand-in for the game's server: what it keeps of matches (a search, the robot opponent, the ready countdown),
// of qualifying and of group matches (sign-ups and their rounds).
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    /// <summary>
    /// One match of a player against a robot (or, in a friend PK, against the friend's match): searching
    /// (Run null), then ready (the countdown), then played.
    /// </summary>
    public class BattleMatch
    {
        public User User;
        public Session Session;
        public GameBattleType Type;
        public int GameId;
        /// <summary>The robot opponent (set when the match is found); the friend in a friend PK.</summary>
        public MatchUser Robot;
        /// <summary>The friend's own match in a friend PK, else null.</summary>
        public BattleMatch Partner;
        /// <summary>The game (set when the match is found).</summary>
        public GameRun Run;
        public bool PlayerReady;
        /// <summary>The opponent (the robot, or the friend in a friend PK) is ready.</summary>
        public bool RobotReady;
        /// <summary>Seconds of the ready countdown left.</summary>
        public int ReadyLeft;
        /// <summary>The game was told to load (START_LOAD_GAME).</summary>
        public bool Loading;
        /// <summary>Mistakes the robot has left.</summary>
        public int RobotErrorsLeft;
        /// <summary>The pending search, countdown and robot-ready timers.</summary>
        internal readonly List<System.Threading.Timer> Timers = new List<System.Threading.Timer>();

        internal void StopTimers()
        {
            foreach (System.Threading.Timer timer in Timers) timer.Dispose();
            Timers.Clear();
        }
    }

    /// <summary>
    /// A player's place in a group match (a row of signupbattleconfig): signed up (READY), then playing its
    /// rounds (PLAYING) against a robot each, one round after another while they are won.
    /// </summary>
    public class GroupEntry
    {
        public int ItemId;
        public MatchStatus Status = MatchStatus.READY;
        /// <summary>The round being played or last played (from 1) and the number of rounds.</summary>
        public int Round = 1;
        public int MaxRound;
        /// <summary>The entry fee paid (gold).</summary>
        public int Fee;
        /// <summary>The last round's result, known from its settle (null before).</summary>
        public bool? RoundWon;
        /// <summary>The timer that starts the next round.</summary>
        internal System.Threading.Timer Timer;
    }

    public partial class ServerState
    {
        /// <summary>The server's HTTP address (set when it starts), for the images it names.</summary>
        public string HttpAddress = "";
        /// <summary>Seconds a search is said to take (GAME_MATCH_WAIT_TIME_S2C) and seconds until the robot is found.</summary>
        public int MatchWaitSeconds = 5;
        public float MatchDelay = 2;
        /// <summary>Seconds of the ready countdown (READY_TIME_S2C); when it runs out the game loads.</summary>
        public int ReadyTime = 10;
        /// <summary>Seconds from the match to the robot's ready.</summary>
        public float RobotReadyDelay = 2;
        /// <summary>The chance the robot answers right each time the player answers.</summary>
        public double RobotHitRate = 0.6;
        /// <summary>The games qualifying and group-match rounds are played in.</summary>
        public readonly List<int> BattleGameIds = new List<int> { 9 };

        /// <summary>The qualifying season's texts (LanguageConfig), its banner (an image of the server) and the gold of a win.</summary>
        public int QualifyMainTitleId = 790500001;
        public int QualifySubTitleId = 790500002;
        public int QualifyIntroduceId = 790500003;
        public string QualifyBanner = "qualify_title_{0}.png";
        public int QualifyWinGold = 50;

        /// <summary>Group matches: the entry fee (gold per round) and the champion's prize (gold per member).</summary>
        public int GroupFeePerRound = 50;
        public int GroupPrizePerMember = 50;
        /// <summary>Seconds from a sign-up to the first round, and from a won round's return to the next.</summary>
        public float GroupStartDelay = 15;
        public float GroupRoundDelay = 3;

        /// <summary>Robots' names, heads and user ids.</summary>
        public readonly string[] RobotNames = { "小智", "阿杰", "米粒", "晴天", "豆豆", "木子" };
        internal int NextRobotId = 90001;
    }

    public partial class User
    {
        /// <summary>The player's match (search, ready or game), or null.</summary>
        public BattleMatch Match;
        /// <summary>The group match the player is signed up to or playing, or null.</summary>
        public GroupEntry Group;
    }
}
