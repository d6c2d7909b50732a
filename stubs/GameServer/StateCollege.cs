// Stand-in for the game's server: the college's state (delegation tasks, their draws, titles).
using System;
using System.Collections.Generic;

namespace GameServer
{
    /// <summary>
    /// One college delegation task: a game at a level, its power, the score it asks for and its reward.
    /// </summary>
    public class DelegationTask
    {
        public int TaskId;
        /// <summary>Row of collegetaskdiscribeconfig (1: reach a score).</summary>
        public int Kind;
        public int GameId;
        public int Level;
        /// <summary>The grade's name ("c", "b"...), shown as the difficulty.</summary>
        public string Difficulty = "";
        public int Power;
        /// <summary>The task's number (taskParam): the score (kind 1), games (kind 2) or right answers in a row (kind 3) asked for.</summary>
        public int Param;
        public int RewardGold;
        public bool Finished;
        /// <summary>Games played for the task.</summary>
        public int Played;
        /// <summary>Best score of each player who played the task (the settle's rank list).</summary>
        public readonly Dictionary<string, int> BestScores = new Dictionary<string, int>();
    }

    public partial class ServerState
    {
        /// <summary>The games delegation tasks are drawn from; null: every game with rules.</summary>
        public List<int> TaskGames;
        /// <summary>Free delegation redraws a day; then each redraw costs RedrawGold gold.</summary>
        public int FreeRedraws = 3;
        public int RedrawGold = 20;
        /// <summary>Redraws a share of the delegation page adds, and how many shares a day count.</summary>
        public int ShareRedraws = 1;
        public int MaxShares = 2;
        /// <summary>Title training: the item it costs (itemconfig id; 1 is gold), how many, and the progress each adds.</summary>
        public int TitleCostItem = 1;
        public int TitleCostNum = 100;
        public double TitleStep = 0.25;
        /// <summary>Levels of each title (rolenameconfig rows) and the number of titles.</summary>
        public int TitleLevels = 3;
        public int TitleCount = 5;
    }

    public partial class User
    {
        /// <summary>The day the delegation tasks and free redraws were last reset.</summary>
        public DateTime TaskDay;
        public int FreeRedrawsLeft;
        /// <summary>Delegation shares already counted today (SHARE_SUCCESS of the delegation page).</summary>
        public int SharesCounted;
        /// <summary>Games played to their settle, all modes.</summary>
        public int GamesPlayed;
        /// <summary>The player's current delegation tasks.</summary>
        public readonly List<DelegationTask> Tasks = new List<DelegationTask>();
        /// <summary>The task being played (COLLEGE_DELEGATION_START_TASK), until its settle.</summary>
        public DelegationTask StartedTask;
    }
}
