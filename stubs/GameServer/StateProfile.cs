// Stand-in for the game's server: the profile data kept per player that no other part of User holds
// (life records, VIP gifts, training settings, feedback).
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class ServerState
    {
        /// <summary>Feedback received: user id, text and contact.</summary>
        public readonly List<Feedback_C2S> Feedbacks = new List<Feedback_C2S>();
    }

    public partial class User
    {
        /// <summary>Life records, newest last; the first is the registration, made with the account.</summary>
        public readonly List<UserLifeRecord> LifeRecords = new List<UserLifeRecord>
        {
            new UserLifeRecord { type = LifeRecordType.REGIST, timeFormat = DateTime.Now.ToString("yyyy-MM-dd"), infos = "" }
        };
        /// <summary>VIP levels whose gift was received.</summary>
        public readonly HashSet<int> VipGifts = new HashSet<int>();
        /// <summary>Phone number the last bind code was sent for, and the code.</summary>
        public string PendingPhone;
        public string PendingPhoneCode;
        /// <summary>Training items left out of the programme (CHANGE_TRAINING_PROGRAM).</summary>
        public List<int> TrainingProgram = new List<int>();
        /// <summary>Training reminder: days left out, time "h:m", on or off.</summary>
        public List<int> TrainingReminderDays = new List<int>();
        public string TrainingReminderTime = "";
        public bool TrainingReminder;

        /// <summary>Adds a life record of today (infos as the game's InfoTrackItem reads them).</summary>
        public void Record(LifeRecordType type, string infos, RankType board = RankType.Brain_Friends)
        {
            LifeRecords.Add(new UserLifeRecord { type = type, timeFormat = DateTime.Now.ToString("yyyy-MM-dd"), infos = infos, rankType = board });
        }
    }
}
