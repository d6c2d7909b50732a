// Stand-in for the game's server: the main page's daily activities (seven-day sign-in, free power, power
// exchange), page tracking, and the pushes the main page shows (announcements, new-score notices, rewards).
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Requests of the main page and its nodes, answered from ServerState.
    /// </summary>
    public static class MainHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            state.NoticeGate = gate;

            // Page views: kept per player, in order.
            gate.On(ProtoId.PLAYER_TRACK_C2S, (s, m) =>
            {
                if (m.playerTrack_C2S != null) s.User.PageViews.Add(m.playerTrack_C2S.pageName);
            });

            gate.On(ProtoId.SEVEN_DAY_SIGN_REWARD_LIST_C2S, (s, m) =>
            {
                User user = s.User;
                StartWeek(user);
                bool signedToday = user.SignDay == DateTime.Today;
                int today = signedToday ? user.SignDays : user.SignDays + 1;
                SevenDaySignRewardList_S2C reply = new SevenDaySignRewardList_S2C();
                for (int day = 1; day <= state.SignRewards.Count; day++)
                {
                    SevenDaySignReward row = new SevenDaySignReward { day = day, isToday = day == today, isReceive = day <= user.SignDays };
                    row.commonReward.AddRange(state.SignRewards[day - 1].Main);
                    reply.sevenDaySignRewards.Add(row);
                }
                s.Send(new Msg_S2C { protoId = ProtoId.SEVEN_DAY_SIGN_REWARD_LIST_S2C, sevenDaySignRewardList_S2C = reply });
            });

            // Today's day of the week is claimed once: its rewards are credited and named in the reply.
            gate.On(ProtoId.RECEIVE_SEVEN_DAY_REWARD_C2S, (s, m) =>
            {
                User user = s.User;
                StartWeek(user);
                ReceiveSevenDayReward_S2C reply = new ReceiveSevenDayReward_S2C();
                if (user.SignDay != DateTime.Today)
                {
                    user.SignDays++;
                    user.SignDay = DateTime.Today;
                    SignDayReward reward = state.SignRewards[user.SignDays - 1];
                    reply.isSuccess = true;
                    reply.mainReward.AddRange(reward.Main);
                    reply.extraReward.AddRange(reward.Extra);
                    Console.WriteLine("[main] " + user.UserId + " signed day " + user.SignDays);
                }
                s.Send(new Msg_S2C { protoId = ProtoId.RECEIVE_SEVEN_DAY_REWARD_S2C, receiveSevenDayReward_S2C = reply });
                if (reply.isSuccess) Credit(s, reply.mainReward, reply.extraReward);
            });

            // The day's free power; passing the cap needs the player's consent (isContinue).
            gate.On(ProtoId.RECEIVE_FREE_POWER_C2S, (s, m) =>
            {
                User user = s.User;
                bool ok = user.FreePowerDay != DateTime.Today;
                int amount = FreePower(state);
                if (ok && user.Power + amount > user.PowerUpLimit && !m.receiveFreePower_C2S.isContinue)
                {
                    s.Send(new Msg_S2C { protoId = ProtoId.POWER_IS_OVERFLOW_S2C, powerIsOverflow_S2C = new PowerIsOverflow_S2C() });
                    return;
                }
                if (ok)
                {
                    user.Power += amount;
                    user.FreePowerDay = DateTime.Today;
                }
                s.Send(new Msg_S2C { protoId = ProtoId.RECEIVE_FREE_POWER_S2C, receiveFreePower_S2C = new ReceiveFreePower_S2C { isSuccess = ok } });
            });

            gate.On(ProtoId.GET_EXCHANGE_POWER_TIMES_C2S, (s, m) =>
            {
                User user = s.User;
                StartExchangeDay(user);
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.GET_EXCHANGE_POWER_TIMES_S2C,
                    getExchangePowerTimes_S2C = new GetExchangePowerTimes_S2C
                    {
                        currentPower = user.Power,
                        upLimit = user.PowerUpLimit,
                        exchangeCostItem = new CommonItem { itemId = state.ExchangeCostItem, num = ExchangePrice(state, user) },
                        purchasePower = state.ExchangePower,
                        isExchange = user.ExchangeTimes < state.PowerExchangesPerDay
                    }
                });
            });

            // Power for the cost item at the day's price; refused when the exchanges are used up or the
            // item is short, and passing the cap needs the player's consent (isContinue).
            gate.On(ProtoId.EXCHANGE_POWER_C2S, (s, m) =>
            {
                User user = s.User;
                StartExchangeDay(user);
                int price = ExchangePrice(state, user);
                ErrorCode refusal = 0;
                if (user.ExchangeTimes >= state.PowerExchangesPerDay) refusal = ErrorCode.ERROR_POWER_EXCHANGE_TIMES_IS_EMPTY;
                else if (Balance(user, state.ExchangeCostItem) < price) refusal = InsufficientError(state.ExchangeCostItem);
                else if (user.Power + state.ExchangePower > user.PowerUpLimit && !m.exchangePower_C2S.isContinue)
                {
                    s.Send(new Msg_S2C { protoId = ProtoId.POWER_IS_OVERFLOW_S2C, powerIsOverflow_S2C = new PowerIsOverflow_S2C() });
                    return;
                }
                if (refusal != 0)
                {
                    UserHandlers.SendError(s, refusal);
                }
                else
                {
                    Add(user, state.ExchangeCostItem, -price);
                    user.Power += state.ExchangePower;
                    user.ExchangeTimes++;
                    Console.WriteLine("[main] " + user.UserId + " exchanged " + price + " of item " + state.ExchangeCostItem + " for " + state.ExchangePower + " power");
                }
                s.Send(new Msg_S2C { protoId = ProtoId.EXCHANGE_POWER_S2C, exchangePower_S2C = new ExchangePower_S2C { isSuccess = refusal == 0 } });
                if (refusal == 0) PushBalances(s, new[] { state.ExchangeCostItem });
            });
        }

        /// <summary>
        /// After a start's SIGN_INFO reply (the main page is open): the newcomer's gift once per account,
        /// then the announcements.
        /// </summary>
        public static void AfterStart(Session s, ServerState state)
        {
            User user = s.User;
            if (!user.NewcomerGiftShown)
            {
                user.NewcomerGiftShown = true;
                RewardList_S2C gift = new RewardList_S2C { title = state.NewcomerGiftTitle };
                gift.reward.Add(ServerState.Item(1, (int)state.StartGold));
                gift.reward.Add(ServerState.Item(2, (int)state.StartDiamond));
                s.Send(new Msg_S2C { protoId = ProtoId.REWARD_LIST_S2C, rewardList_S2C = gift });
            }
            foreach (string text in state.Announcements)
            {
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.NOTICE_S2C,
                    notice_S2C = new Notice_S2C { noticeType = NoticeType.SYSTEM_NOTICE, content = text }
                });
            }
        }

        /// <summary>
        /// A player set a new best score: every player online is told (NEW_SCORE notice); called by the
        /// challenge settle.
        /// </summary>
        public static void NoticeNewScore(ServerState state, User user, int gameId, int score)
        {
            Msg_S2C notice = new Msg_S2C
            {
                protoId = ProtoId.NOTICE_S2C,
                notice_S2C = new Notice_S2C { noticeType = NoticeType.NEW_SCORE, nickName = user.Nick, gameId = gameId, score = score }
            };
            foreach (User other in state.Users.Values)
            {
                if (other.Connections == 0) continue;
                foreach (Session session in state.NoticeGate.SessionsOf(other)) session.Send(notice);
            }
        }

        /// <summary>Credits rewards to the session's player and pushes the balances they changed.</summary>
        public static void Credit(Session s, params List<CommonReward>[] rewards)
        {
            List<int> items = new List<int>();
            foreach (List<CommonReward> list in rewards)
            {
                foreach (CommonReward reward in list)
                {
                    Add(s.User, reward.itemId, reward.num);
                    items.Add(reward.itemId);
                }
            }
            PushBalances(s, items);
        }

        /// <summary>A new week starts the day after the seventh day was signed.</summary>
        private static void StartWeek(User user)
        {
            if (user.SignDays >= 7 && user.SignDay != DateTime.Today) user.SignDays = 0;
        }

        private static void StartExchangeDay(User user)
        {
            if (user.ExchangeDay == DateTime.Today) return;
            user.ExchangeDay = DateTime.Today;
            user.ExchangeTimes = 0;
        }

        private static int ExchangePrice(ServerState state, User user)
        {
            return state.ExchangeFirstPrice << Math.Min(user.ExchangeTimes, 16);
        }

        /// <summary>powerconfig's DayFreeReceivedCount (the amount the game tells the player).</summary>
        private static int FreePower(ServerState state)
        {
            string file = Path.Combine(state.DataFolder, "Common", "powerconfig.json");
            JsonData rows = JsonMapper.ToObject(File.ReadAllText(file));
            return int.Parse(rows[0]["DayFreeReceivedCount"].ToString());
        }

        /// <summary>The balance of an itemconfig item: 1 gold, 2 diamonds, 3 badges, 4 power.</summary>
        private static long Balance(User user, int itemId)
        {
            switch (itemId)
            {
                case 1: return (long)user.Gold;
                case 2: return (long)user.Diamond;
                case 3: return (long)user.Badge;
                case 4: return user.Power;
                default: return 0;
            }
        }

        private static void Add(User user, int itemId, int num)
        {
            switch (itemId)
            {
                case 1: user.Gold = (ulong)((long)user.Gold + num); break;
                case 2: user.Diamond = (ulong)((long)user.Diamond + num); break;
                case 3: user.Badge = (ulong)((long)user.Badge + num); break;
                case 4: user.Power += num; break;
            }
        }

        private static ErrorCode InsufficientError(int itemId)
        {
            switch (itemId)
            {
                case 1: return ErrorCode.ERROR_INSUFFICIENT_GOLD;
                case 3: return ErrorCode.ERROR_INSUFFICIENT_BADGE;
                case 4: return ErrorCode.ERROR_POWER_IS_NOT_ENOUGH;
                default: return ErrorCode.ERROR_INSUFFICIENT_DIAMONDS;
            }
        }

        /// <summary>The balance pushes for the items that changed (gold, diamonds, badges, power).</summary>
        private static void PushBalances(Session s, IEnumerable<int> items)
        {
            User user = s.User;
            HashSet<int> changed = new HashSet<int>(items);
            if (changed.Contains(1)) s.Send(new Msg_S2C { protoId = ProtoId.GET_GOLD_NUM_S2C, getGoldNum_S2C = new GetGoldNum_S2C { num = (int)user.Gold } });
            if (changed.Contains(2)) s.Send(new Msg_S2C { protoId = ProtoId.GET_DIAMOND_NUM_S2C, getDiamondNum_S2C = new GetDiamondNum_S2C { num = (int)user.Diamond, payValue = user.PayValue } });
            if (changed.Contains(3)) s.Send(new Msg_S2C { protoId = ProtoId.GET_BADGE_NUM_S2C, getBadgeNum_S2C = new GetBadgeNum_S2C { num = user.Badge } });
            if (changed.Contains(4)) s.Send(UserHandlers.PowerOf(user));
        }
    }
}
