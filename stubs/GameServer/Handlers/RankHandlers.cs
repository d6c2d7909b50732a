// Stand-in for the game's server: the rankings (world boards, boards per sign-up match and per game) and sharing.
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Rankings computed from the players in ServerState, and the share reports and pictures.
    /// </summary>
    public static class RankHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            gate.On(ProtoId.RANK_LIST_C2S, (s, m) =>
            {
                RankList_C2S request = m.rankList_C2S;
                if (request.rankType == RankType.SignUpAll_World || request.rankType == RankType.TrainingAll_World)
                {
                    // One list per match or game of the game's tables, each its top pageCount players.
                    bool signUp = request.rankType == RankType.SignUpAll_World;
                    RankListWithId_S2C lists = new RankListWithId_S2C();
                    foreach (int id in TableIds(state, signUp ? "signupbattleconfig" : "GameConfig", signUp ? "BattleID" : "GameID"))
                    {
                        RankInfoList list = new RankInfoList { id = id };
                        list.users.AddRange(Page(Ranked(state, signUp ? RankType.SignUp_World : RankType.Training_World, id), 1, request.pageCount));
                        lists.userList.Add(list);
                    }
                    s.Send(new Msg_S2C { protoId = ProtoId.RANK_LIST_WITH_ID_S2C, rankListWithId_S2C = lists });
                    return;
                }
                List<RankInfo> ranked = Ranked(state, request.rankType, request.rankId);
                RankInfo own = ranked.Find(r => r.userId == s.User.UserId) ?? InfoOf(s.User, -1, 0);
                RankList_S2C reply = new RankList_S2C { currentUser = own };
                reply.ranks.AddRange(Page(ranked, request.page, request.pageCount));
                s.Send(new Msg_S2C { protoId = ProtoId.RANK_LIST_S2C, rankList_S2C = reply });
            });

            // The picture is kept under its name (the share link's id); no reply is listened for.
            gate.On(ProtoId.SHARE_PIC_STORE_C2S, (s, m) =>
            {
                state.SharePictures[m.sharePicStore_C2S.fileName] = m.sharePicStore_C2S.fileBytes;
                Console.WriteLine("[share] " + s.User.UserId + " stored picture " + m.sharePicStore_C2S.fileName + " (" + m.sharePicStore_C2S.fileBytes.Length + " bytes)");
            });

            gate.On(ProtoId.SHARE_SUCCESS_C2S, (s, m) =>
            {
                s.User.Shares.Add(m.shareSuccess_C2S.shareType + ":" + m.shareSuccess_C2S.componentName);
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.SHARE_SUCCESS_S2C,
                    shareSuccess_S2C = new ShareSuccess_S2C { shareType = m.shareSuccess_C2S.shareType }
                });
            });
        }

        /// <summary>
        /// The players on a board, best first (ties: the older account first), with sort = place.
        /// World boards hold every player; a game's training board (rankId: game id) those who played it, by
        /// their best score; a sign-up match's board those with a score in it.
        /// </summary>
        public static List<RankInfo> Ranked(ServerState state, RankType type, int rankId)
        {
            List<KeyValuePair<long, User>> board = new List<KeyValuePair<long, User>>();
            foreach (User user in state.Users.Values)
            {
                int score;
                GameRecord record;
                switch (type)
                {
                    case RankType.Brain_World: board.Add(Entry(user.Brain.brainValue, user)); break;
                    case RankType.Appellation_World: board.Add(Entry(user.AppellationId * 10000L + user.AppellationLevel, user)); break;
                    case RankType.Qualifying_World: board.Add(Entry(user.BattleLevel * 100000L + user.BattleLevelNum, user)); break;
                    case RankType.College_World: board.Add(Entry(user.CollegeScore, user)); break;
                    case RankType.Training_World: if (user.GameRecords.TryGetValue(rankId, out record) && record.Scores.Count > 0) board.Add(Entry(record.MaxScore, user)); break;
                    case RankType.SignUp_World: if (user.SignUpScore.TryGetValue(rankId, out score)) board.Add(Entry(score, user)); break;
                }
            }
            board.Sort((a, b) => a.Key != b.Key ? b.Key.CompareTo(a.Key) : long.Parse(a.Value.UserId).CompareTo(long.Parse(b.Value.UserId)));
            List<RankInfo> ranked = new List<RankInfo>();
            for (int i = 0; i < board.Count; i++)
            {
                User user = board[i].Value;
                int num = type == RankType.Appellation_World ? user.AppellationLevel
                    : type == RankType.Qualifying_World ? user.BattleLevelNum : (int)board[i].Key;
                ranked.Add(InfoOf(user, i + 1, num));
            }
            return ranked;
        }

        static KeyValuePair<long, User> Entry(long value, User user)
        {
            return new KeyValuePair<long, User>(value, user);
        }

        static List<RankInfo> Page(List<RankInfo> ranked, int page, int pageCount)
        {
            int skip = Math.Max(page - 1, 0) * pageCount;
            return skip >= ranked.Count ? new List<RankInfo>() : ranked.GetRange(skip, Math.Min(pageCount, ranked.Count - skip));
        }

        static RankInfo InfoOf(User user, int sort, int num)
        {
            return new RankInfo
            {
                userId = user.UserId,
                nick = user.Nick,
                sort = sort,
                num = num,
                sign = user.Sign,
                headImgUrl = user.HeadImgUrl,
                battleLevel = user.BattleLevel,
                battleLevelNum = user.BattleLevelNum,
                appellationId = user.AppellationId,
                appellationLevel = user.AppellationLevel
            };
        }

        /// <summary>The ids of a Common table's rows (the server's data folder holds the game's tables).</summary>
        static List<int> TableIds(ServerState state, string table, string idField)
        {
            List<int> ids = new List<int>();
            string file = Path.Combine(state.DataFolder, "Common", table + ".json");
            if (!File.Exists(file)) return ids;
            JsonData rows = JsonMapper.ToObject(File.ReadAllText(file));
            for (int i = 0; i < rows.Count; i++) ids.Add(int.Parse(rows[i][idField].ToString()));
            return ids;
        }
    }
}
