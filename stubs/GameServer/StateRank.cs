// Stand-in for the game's server: the ranking values kept per player that no other part of User holds, and the
// share pictures players upload.
using System.Collections.Generic;

namespace GameServer
{
    public partial class ServerState
    {
        /// <summary>Share pictures uploaded (SHARE_PIC_STORE): file name to JPG bytes.</summary>
        public readonly Dictionary<string, byte[]> SharePictures = new Dictionary<string, byte[]>();
    }

    public partial class User
    {
        /// <summary>College board value: the score the player's college (delegation) games have added up.</summary>
        public int CollegeScore;
        /// <summary>Sign-up match boards: the score per sign-up match id (signupbattleconfig BattleID).</summary>
        public readonly Dictionary<int, int> SignUpScore = new Dictionary<int, int>();
        /// <summary>Shares reported (SHARE_SUCCESS), each the platform and the component shared.</summary>
        public readonly List<string> Shares = new List<string>();
    }
}
