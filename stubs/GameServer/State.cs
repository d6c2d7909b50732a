// Stand-in for the game's server: the accounts, tokens and player data it keeps in memory.
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Everything the stand-in server knows. Callers hold the lock on this object while they read or
    /// change it.
    /// </summary>
    public partial class ServerState
    {
        /// <summary>The folder whose files are offered as bundles.</summary>
        public string DataFolder;

        /// <summary>The game version this server holds.</summary>
        public string Version = "1.0.0";
        /// <summary>Set to tell clients of another version to update.</summary>
        public bool NeedUpdate;
        /// <summary>The channel whose APK of that version this server offers (the game's is "Own"), and the APK's length in bytes.</summary>
        public string ApkChannel = "Own";
        public int ApkLength = 2 * 1024 * 1024;

        /// <summary>Where the IP location lookup places this machine.</summary>
        public string Longitude = "116.40";
        public string Latitude = "39.90";
        public string Province = "北京市";
        public string City = "北京市";
        public string CityCode = "110000";

        /// <summary>What a new account starts with.</summary>
        public ulong StartGold = 1000;
        public ulong StartDiamond = 100;
        public int PowerUpLimit = 100;

        public readonly Dictionary<string, User> Users = new Dictionary<string, User>();
        /// <summary>Login token to user id.</summary>
        public readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        /// <summary>SMS code sent to each phone number.</summary>
        public readonly Dictionary<string, string> PhoneCodes = new Dictionary<string, string>();
        /// <summary>Code token (given after a verified SMS code) to phone number.</summary>
        public readonly Dictionary<string, string> CodeTokens = new Dictionary<string, string>();

        private int nextUserId = 10001;
        private readonly Random random = new Random();

        public ServerState(string dataFolder)
        {
            DataFolder = dataFolder;
        }

        public User CreateUser(string nick)
        {
            User user = new User();
            user.UserId = (nextUserId++).ToString();
            user.Nick = string.IsNullOrEmpty(nick) ? "游客" + user.UserId : nick;
            user.Gold = StartGold;
            user.Diamond = StartDiamond;
            user.PowerUpLimit = PowerUpLimit;
            user.Power = PowerUpLimit;
            Users.Add(user.UserId, user);
            return user;
        }

        public User FindUser(Predicate<User> match)
        {
            foreach (User user in Users.Values)
            {
                if (match(user)) return user;
            }
            return null;
        }

        /// <summary>The user's login token; one token per user, kept while the server runs.</summary>
        public string TokenOf(User user)
        {
            foreach (KeyValuePair<string, string> pair in Tokens)
            {
                if (pair.Value == user.UserId) return pair.Key;
            }
            string token = Guid.NewGuid().ToString("N");
            Tokens.Add(token, user.UserId);
            return token;
        }

        public User UserOfToken(string token)
        {
            string userId;
            if (token != null && Tokens.TryGetValue(token, out userId)) return Users[userId];
            return null;
        }

        public string NewCode()
        {
            return random.Next(100000, 1000000).ToString();
        }
    }

    /// <summary>
    /// One account and its game data.
    /// </summary>
    public partial class User
    {
        public string UserId;
        public string Nick;
        public string HeadImgUrl = "";
        public int Sex;
        public string Age = "";
        public string Sign = "";
        public string Phone = "";
        public string Password;
        public string MachineCode;
        /// <summary>"wx:&lt;id&gt;" or "qq:&lt;id&gt;" for a QQ or WeChat account.</summary>
        public string ChannelId;

        public ulong Gold;
        public ulong Diamond;
        public double PayValue;
        public int VipLevel;
        public ulong Badge;
        public int BattleLevel;
        public int BattleLevelNum;
        /// <summary>The title (rolenameconfig row) and its level: a new player holds the first level of the first title.</summary>
        public int AppellationId = 1;
        public int AppellationLevel = 1;
        public float AppellationProgress;
        public PrivacyType LifeRecordPrivacy = PrivacyType.PUBLIC;

        public int Power;
        public int PowerUpLimit;
        /// <summary>The day the free power was last received.</summary>
        public DateTime FreePowerDay;
        /// <summary>The day of the last seven-day sign-in.</summary>
        public DateTime SignDay;
        /// <summary>The day the game was last started (SIGN_INFO).</summary>
        public DateTime StartDay;
        public bool GuideFinished;
        public BrainValue Brain = new BrainValue();

        public string Longitude;
        public string Latitude;
        public string Province;
        public string City = "";
        public int CityCode;

        /// <summary>Ids of the user's friends.</summary>
        public readonly HashSet<string> Friends = new HashSet<string>();
        /// <summary>Messages waiting for the user (friend requests, PK invitations).</summary>
        public readonly List<UserMessage> Messages = new List<UserMessage>();
        /// <summary>Open gate connections of this user.</summary>
        public int Connections;
    }
}
