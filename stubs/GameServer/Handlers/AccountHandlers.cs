// Stand-in for the game's server: one place per account; a login elsewhere pushes KICK_OFFLINE to the old one.
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    /// <summary>
    /// Account sessions. An account logged in again while it is online elsewhere: the old connections are
    /// told KICK_OFFLINE and their token ends, so their further requests are refused with ERROR_TOKEN.
    /// </summary>
    public static class AccountHandlers
    {
        public const string KickReason = "您的账号已在其他设备登录";

        /// <summary>The token for a new login of the user (a new one when the user is online elsewhere).</summary>
        public static string Login(ServerState state, Gate gate, User user)
        {
            List<Session> online = gate.SessionsOf(user);
            if (online.Count > 0)
            {
                foreach (KeyValuePair<string, string> pair in new List<KeyValuePair<string, string>>(state.Tokens))
                {
                    if (pair.Value == user.UserId) state.Tokens.Remove(pair.Key);
                }
                foreach (Session session in online)
                {
                    session.Send(new Msg_S2C
                    {
                        protoId = ProtoId.KICK_OFFLINE_S2C,
                        kickOffline_S2C = new KickOffline_S2C { reason = KickReason }
                    });
                }
                System.Console.WriteLine("[gate] user " + user.UserId + " logged in elsewhere: " + online.Count + " connection(s) kicked");
            }
            return state.TokenOf(user);
        }
    }
}
