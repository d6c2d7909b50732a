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
        public int TargetScore;
        public int RewardGold;
        public bool Finished;
        /// <summary>Best score of each player who played the task (the settle's rank list).</summary>
        public readonly Dictionary<string, int> BestScores = new Dictionary<string, int>();
    }

    public partial class User
    {
        /// <summary>The player's current delegation tasks.</summary>
        public readonly List<DelegationTask> Tasks = new List<DelegationTask>();
        /// <summary>The task being played (COLLEGE_DELEGATION_START_TASK), until its settle.</summary>
        public DelegationTask StartedTask;
    }
}
