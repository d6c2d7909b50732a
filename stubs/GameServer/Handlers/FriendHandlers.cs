// Stand-in for the game's server: friends and the messages players send each other.
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Friend lists and user messages, answered from ServerState.
    /// </summary>
    public static class FriendHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            // One page of the list of the asked kind (limit 0: the whole list). The state keeps
            // friendships only, so the other kinds are empty.
            gate.On(ProtoId.GET_FRIENDLY_LIST_C2S, (s, m) =>
            {
                GetFriendlyList_C2S request = m.getFriendlyList_C2S;
                GetFriendlyList_S2C reply = new GetFriendlyList_S2C
                {
                    type = request.type,
                    friendlyTabType = request.friendlyTabType,
                    currentPage = request.currentPage
                };
                List<User> list = new List<User>();
                if (request.type == FriendlyType.FRIEND)
                {
                    foreach (string id in s.User.Friends) list.Add(state.Users[id]);
                }
                int skip = request.limit > 0 ? (request.currentPage - 1) * request.limit : 0;
                for (int i = skip; i < list.Count && (request.limit <= 0 || i < skip + request.limit); i++)
                {
                    reply.friendlyInfoList.Add(FriendlyInfoOf(list[i], request.type));
                }
                reply.onlineNum = list.FindAll(u => u.Connections > 0).Count;
                s.Send(new Msg_S2C { protoId = ProtoId.GET_FRIENDLY_LIST_S2C, getFriendlyList_S2C = reply });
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
        }

        public static FriendlyInfo FriendlyInfoOf(User user, FriendlyType type)
        {
            return new FriendlyInfo
            {
                userId = user.UserId,
                nick = user.Nick,
                headImgUrl = user.HeadImgUrl,
                friendlyType = type,
                age = user.Age,
                appellationId = user.AppellationId,
                sign = user.Sign,
                isOnline = user.Connections > 0,
                sex = user.Sex,
                appellationLv = user.AppellationLevel,
                phone = user.Phone
            };
        }
    }
}
