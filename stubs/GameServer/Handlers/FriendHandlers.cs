// Stand-in for the game's server: friends and follows, the messages players send each other, friend PKs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Friend lists and user messages, answered from ServerState. Following someone who follows you
    /// makes you friends; the other player hears of it by a push when online.
    /// </summary>
    public static class FriendHandlers
    {
        /// <summary>The text a refused follow shows ("operation failed").</summary>
        public const string FailReason = "601000045";

        public static void Register(Gate gate, ServerState state)
        {
            // One page of the list of the asked kind (limit 0: the whole list). The login's whole
            // FRIEND list also brings both follow lists, each in its own reply keyed by its type.
            gate.On(ProtoId.GET_FRIENDLY_LIST_C2S, (s, m) =>
            {
                GetFriendlyList_C2S request = m.getFriendlyList_C2S;
                SendList(state, s, request.type, request.friendlyTabType, request.currentPage, request.limit);
                if (request.limit <= 0 && request.type == FriendlyType.FRIEND)
                {
                    SendList(state, s, FriendlyType.ME_FOLLOW, FriendlyTabType.TAB_FOLLOW, request.currentPage, 0);
                    SendList(state, s, FriendlyType.FOLLOW_ME, FriendlyTabType.TAB_FOLLOW, request.currentPage, 0);
                }
            });

            // The counts the friend tab shows (the follow tab shows none); the server keeps game friends only.
            gate.On(ProtoId.GET_FRIEND_ONLINE_NUM_C2S, (s, m) =>
            {
                List<User> friends = state.UsersOf(s.User, FriendlyType.FRIEND);
                GetFriendOnlineNum_S2C reply = new GetFriendOnlineNum_S2C();
                reply.friendOnlineNumList.Add(new FriendOnlineNum
                {
                    friendlyType = FriendlyType.FRIEND,
                    onlineNum = friends.FindAll(u => u.Connections > 0).Count,
                    sumNum = friends.Count
                });
                s.Send(new Msg_S2C { protoId = ProtoId.GET_FRIEND_ONLINE_NUM_S2C, getFriendOnlineNum_S2C = reply });
            });

            // A player whose id is the text, or whose nickname holds it.
            gate.On(ProtoId.FIND_FRIEND_C2S, (s, m) =>
            {
                string text = m.findFriend_C2S.text ?? "";
                FindFriend_S2C reply = new FindFriend_S2C { type = m.findFriend_C2S.type };
                foreach (User user in state.Users.Values)
                {
                    if (text.Length > 0 && (user.UserId == text || user.Nick.Contains(text)))
                    {
                        reply.userInfoList.Add(FriendlyInfoOf(state, s.User, user));
                    }
                }
                s.Send(new Msg_S2C { protoId = ProtoId.FIND_FRIEND_S2C, findFriend_S2C = reply });
            });

            // Follow (or agree to a follow request): a follow-back makes friends, else the other
            // player is told of a new follower (FOLLOW_ME) and gets a follow message.
            gate.On(ProtoId.ADD_FRIEND_C2S, (s, m) =>
            {
                User me = s.User;
                User other;
                state.Users.TryGetValue(m.addFriend_C2S.friendUserId ?? "", out other);
                if (other == null || other == me || me.Follows.Contains(other.UserId))
                {
                    s.Send(new Msg_S2C
                    {
                        protoId = ProtoId.ADD_FRIEND_S2C,
                        addFriend_S2C = new AddFriend_S2C { isSuccess = false, failReason = FailReason }
                    });
                    return;
                }
                state.Follow(me, other);
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.ADD_FRIEND_S2C,
                    addFriend_S2C = new AddFriend_S2C { isSuccess = true, isInitiative = true, friendlyInfo = FriendlyInfoOf(state, me, other) }
                });
                // The other player is told of the new follower, or of the new friend.
                Push(gate, other, new Msg_S2C
                {
                    protoId = ProtoId.ADD_FRIEND_S2C,
                    addFriend_S2C = new AddFriend_S2C { isSuccess = true, isInitiative = false, friendlyInfo = FriendlyInfoOf(state, other, me) }
                });
                if (me.Friends.Contains(other.UserId))
                {
                    // The request other sent is answered.
                    UserMessage request = me.Messages.Find(x => x.userMessageType == UserMessageTypeEnum.ADDFRIEND && x.userId == other.UserId);
                    if (request != null) RemoveMessage(gate, me, request);
                }
                else
                {
                    UserMessage message = MessageFrom(state, me, other, UserMessageTypeEnum.ADDFRIEND);
                    other.Messages.Add(message);
                    Push(gate, other, new Msg_S2C
                    {
                        protoId = ProtoId.SEND_USER_MESSAGE_S2C,
                        sendUserMessage_S2C = new SendUserMessage_S2C { userMessage = message }
                    });
                }
            });

            // Unfollow: a friend becomes one who follows me; one I only followed is gone. The other
            // player's lists follow.
            gate.On(ProtoId.DEL_FRIEND_C2S, (s, m) =>
            {
                User me = s.User;
                User other;
                state.Users.TryGetValue(m.delFriend_C2S.friendUserId ?? "", out other);
                if (other == null || !me.Follows.Contains(other.UserId))
                {
                    s.Send(new Msg_S2C
                    {
                        protoId = ProtoId.DEL_FRIEND_S2C,
                        delFriend_S2C = new DelFriend_S2C { isSuccess = false, friendUserId = m.delFriend_C2S.friendUserId }
                    });
                    return;
                }
                state.Unfollow(me, other);
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.DEL_FRIEND_S2C,
                    delFriend_S2C = new DelFriend_S2C { isSuccess = true, friendUserId = other.UserId, friendlyType = state.RelationOf(me, other) }
                });
                Push(gate, other, new Msg_S2C
                {
                    protoId = ProtoId.DEL_FRIEND_S2C,
                    delFriend_S2C = new DelFriend_S2C { isSuccess = true, friendUserId = me.UserId, friendlyType = state.RelationOf(other, me) }
                });
                UserMessage request = other.Messages.Find(x => x.userMessageType == UserMessageTypeEnum.ADDFRIEND && x.userId == me.UserId);
                if (request != null) RemoveMessage(gate, other, request);
            });

            // One reply per message kind, as the client keeps one list per kind.
            gate.On(ProtoId.USER_MESSAGE_LIST_C2S, (s, m) =>
            {
                foreach (UserMessageTypeEnum kind in new[] { UserMessageTypeEnum.PK, UserMessageTypeEnum.ADDFRIEND })
                {
                    UserMessageList_S2C reply = new UserMessageList_S2C { userMessageTypeEnum = kind };
                    reply.userMessageList.AddRange(s.User.Messages.FindAll(x => x.userMessageType == kind));
                    s.Send(new Msg_S2C { protoId = ProtoId.USER_MESSAGE_LIST_S2C, userMessageList_S2C = reply });
                }
            });

            gate.On(ProtoId.DEL_USER_MESSAGE_C2S, (s, m) =>
            {
                DelUserMessage_C2S request = m.delUserMessage_C2S;
                int removed = s.User.Messages.RemoveAll(x => x.messageId == request.messageId && x.userMessageType == request.userMessageTypeEnum);
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.DEL_USER_MESSAGE_S2C,
                    delUserMessage_S2C = new DelUserMessage_S2C { isSuccess = removed > 0, messageId = request.messageId, userMessageTypeEnum = request.userMessageTypeEnum }
                });
            });

            // The invitation goes to the friend (kept in their messages, pushed when online).
            gate.On(ProtoId.LAUNCH_FRIEND_PK_C2S, (s, m) =>
            {
                LaunchFriendPK_C2S request = m.launchFriendPK_C2S;
                User other;
                state.Users.TryGetValue(request.pkUserId ?? "", out other);
                if (other == null || other == s.User)
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_SERVER);
                    return;
                }
                UserMessage message = MessageFrom(state, s.User, other, UserMessageTypeEnum.PK);
                message.pkGameId = request.gameId;
                message.gameGrade = request.gameGrade;
                message.gameDifficult = GradeName(state, request.gameId, request.gameGrade);
                other.Messages.Add(message);
                Push(gate, other, new Msg_S2C
                {
                    protoId = ProtoId.SEND_USER_MESSAGE_S2C,
                    sendUserMessage_S2C = new SendUserMessage_S2C { userMessage = message }
                });
            });

            // The answer to an invitation (by its id, or by inviter, game and grade from the list row)
            // settles every pending invitation of that inviter, game and grade: a refusal tells the
            // inviter, an acceptance starts the match.
            gate.On(ProtoId.USER_OPERATE_PK_MESSAGE_C2S, (s, m) =>
            {
                UserOperatePKMessage_C2S request = m.userOperatePKMessage_C2S;
                UserMessage message = s.User.Messages.Find(x => x.userMessageType == UserMessageTypeEnum.PK
                    && (string.IsNullOrEmpty(request.messageId) ? x.userId == request.pkUserId && x.pkGameId == request.gameId && x.gameGrade == request.gameGrade : x.messageId == request.messageId));
                User inviter;
                if (message == null || !state.Users.TryGetValue(message.userId, out inviter))
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_SERVER);
                    return;
                }
                foreach (UserMessage answered in s.User.Messages.FindAll(x => x.userMessageType == UserMessageTypeEnum.PK
                    && x.userId == message.userId && x.pkGameId == message.pkGameId && x.gameGrade == message.gameGrade))
                {
                    RemoveMessage(gate, s.User, answered);
                }
                if (!request.isAccept)
                {
                    Push(gate, inviter, new Msg_S2C
                    {
                        protoId = ProtoId.USER_REFUSE_PK_S2C,
                        userRefusePK_S2C = new UserRefusePK_S2C { nickName = s.User.Nick, gameId = message.pkGameId, gameGrade = message.gameGrade }
                    });
                    return;
                }
                state.AcceptedPks.Add(new FriendPk { Inviter = inviter, Invitee = s.User, GameId = message.pkGameId, GameGrade = message.gameGrade });
                Console.WriteLine("[friend] PK accepted: " + inviter.UserId + " vs " + s.User.UserId + ", game " + message.pkGameId + " grade " + message.gameGrade);
                BattleHandlers.FriendPk(state, gate, inviter, s, message.pkGameId, message.gameGrade);
            });

            // A friend coming online or going offline: the mark on the friend lists of the friends online.
            gate.OnlineChanged += user =>
            {
                Console.WriteLine("[friend] " + user.UserId + (user.Connections > 0 ? " online" : " offline"));
                foreach (string id in user.Friends)
                {
                    Push(gate, state.Users[id], new Msg_S2C
                    {
                        protoId = ProtoId.FRIEND_ONLINE_REMIND_S2C,
                        friendOnlineRemind_S2C = new FriendOnlineRemind_S2C
                        {
                            userId = user.UserId,
                            isOnline = user.Connections > 0,
                            friendlyType = FriendlyType.FRIEND,
                            friendlyTabType = FriendlyTabType.TAB_FRIEND
                        }
                    });
                }
            };
        }

        /// <summary>One page of the list of the given kind (limit 0: the whole list).</summary>
        private static void SendList(ServerState state, Session s, FriendlyType type, FriendlyTabType tab, int page, int limit)
        {
            GetFriendlyList_S2C reply = new GetFriendlyList_S2C { type = type, friendlyTabType = tab, currentPage = page };
            List<User> list = state.UsersOf(s.User, type);
            int skip = limit > 0 ? (page - 1) * limit : 0;
            for (int i = skip; i < list.Count && (limit <= 0 || i < skip + limit); i++)
            {
                reply.friendlyInfoList.Add(FriendlyInfoOf(state, s.User, list[i]));
            }
            reply.onlineNum = list.FindAll(u => u.Connections > 0).Count;
            s.Send(new Msg_S2C { protoId = ProtoId.GET_FRIENDLY_LIST_S2C, getFriendlyList_S2C = reply });
        }

        /// <summary>other as user sees them.</summary>
        public static FriendlyInfo FriendlyInfoOf(ServerState state, User user, User other)
        {
            return new FriendlyInfo
            {
                userId = other.UserId,
                nick = other.Nick,
                headImgUrl = other.HeadImgUrl,
                friendlyType = state.RelationOf(user, other),
                age = other.Age,
                appellationId = other.AppellationId,
                sign = other.Sign,
                isOnline = other.Connections > 0,
                sex = other.Sex,
                appellationLv = other.AppellationLevel,
                isFollow = user.Follows.Contains(other.UserId),
                phone = other.Phone
            };
        }

        private static UserMessage MessageFrom(ServerState state, User from, User to, UserMessageTypeEnum kind)
        {
            return new UserMessage
            {
                messageId = state.NewMessageId(),
                userMessageType = kind,
                userId = from.UserId,
                nick = from.Nick,
                headImgUrl = from.HeadImgUrl,
                sex = from.Sex,
                age = from.Age,
                appellationId = from.AppellationId,
                appellationLv = from.AppellationLevel,
                isFriend = to.Follows.Contains(from.UserId)
            };
        }

        /// <summary>Drops the message and tells the user's clients.</summary>
        private static void RemoveMessage(Gate gate, User user, UserMessage message)
        {
            user.Messages.Remove(message);
            Push(gate, user, new Msg_S2C
            {
                protoId = ProtoId.DEL_USER_MESSAGE_S2C,
                delUserMessage_S2C = new DelUserMessage_S2C { isSuccess = true, messageId = message.messageId, userMessageTypeEnum = message.userMessageType }
            });
        }

        private static void Push(Gate gate, User user, Msg_S2C msg)
        {
            foreach (Session session in gate.SessionsOf(user)) session.Send(msg);
        }

        /// <summary>
        /// The name of a game's difficulty grade as the grade lists give it: the LevelScore of the game's
        /// grade-th row of gamelevelconfig (grades count from 1); the number when the table has no such row.
        /// </summary>
        public static string GradeName(ServerState state, int gameId, int gameGrade)
        {
            string file = Path.Combine(state.DataFolder, "Common", "gamelevelconfig.json");
            if (File.Exists(file))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    int grade = 0;
                    foreach (JsonElement row in doc.RootElement.EnumerateArray())
                    {
                        if (row.GetProperty("GameID").GetString() == gameId.ToString() && ++grade == gameGrade)
                        {
                            return row.GetProperty("LevelScore").GetString();
                        }
                    }
                }
            }
            return gameGrade.ToString();
        }
    }
}
