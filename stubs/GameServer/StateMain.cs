// Stand-in for the game's server: the daily activities of the main page (seven-day sign-in, free power,
// power exchange), the announcements and the newcomer's gift.
using System;
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class ServerState
    {
        /// <summary>
        /// The seven-day sign-in's rewards, one row a day (day 1 first): the main reward and, on the
        /// last day, the extra reward for a completed week. Items are itemconfig ids (1 gold,
        /// 2 diamond, 3 badge, 4 power), all of item type 0.
        /// </summary>
        public readonly List<SignDayReward> SignRewards = new List<SignDayReward>
        {
            new SignDayReward(new[] { Item(1, 200) }),
            new SignDayReward(new[] { Item(2, 10) }),
            new SignDayReward(new[] { Item(1, 300) }),
            new SignDayReward(new[] { Item(4, 20) }),
            new SignDayReward(new[] { Item(1, 500) }),
            new SignDayReward(new[] { Item(2, 20) }),
            new SignDayReward(new[] { Item(1, 1000), Item(2, 50) }, Item(3, 1))
        };

        /// <summary>Power exchanges a player may make a day.</summary>
        public int PowerExchangesPerDay = 3;
        /// <summary>Power one exchange gives.</summary>
        public int ExchangePower = 50;
        /// <summary>The item an exchange costs (diamonds) and its price for the day's first exchange; each
        /// further exchange the same day costs twice the one before.</summary>
        public int ExchangeCostItem = 2;
        public int ExchangeFirstPrice = 20;

        /// <summary>Announcements scrolled to every player on the main page after each login (system notices).</summary>
        public readonly List<string> Announcements = new List<string> { "欢迎来到脑力训练！每天签到可领取奖励。" };

        /// <summary>The gate notices are broadcast through.</summary>
        public Gate NoticeGate;

        /// <summary>Title (LanguageConfig id) of the newcomer's gift shown at an account's first start.</summary>
        public string NewcomerGiftTitle = "790400001";

        public static CommonReward Item(int itemId, int num)
        {
            return new CommonReward { itemId = itemId, num = num, itemType = 0 };
        }
    }

    /// <summary>One day of the seven-day sign-in.</summary>
    public class SignDayReward
    {
        public readonly CommonReward[] Main;
        public readonly CommonReward[] Extra;

        public SignDayReward(CommonReward[] main, params CommonReward[] extra)
        {
            Main = main;
            Extra = extra;
        }
    }

    public partial class User
    {
        /// <summary>Days signed in the current seven-day week (a new week starts the day after the seventh).</summary>
        public int SignDays;
        /// <summary>The day of the last power exchange and the exchanges made that day.</summary>
        public DateTime ExchangeDay;
        public int ExchangeTimes;
        /// <summary>Whether the account has been shown its newcomer's gift.</summary>
        public bool NewcomerGiftShown;
        /// <summary>The pages and nodes the player opened (PLAYER_TRACK), in order.</summary>
        public readonly List<string> PageViews = new List<string>();
    }
}
