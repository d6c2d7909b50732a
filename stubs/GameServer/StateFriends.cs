// Stand-in for the game's server: who follows whom (a follow both ways makes friends) and the friend PKs accepted.
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class ServerState
    {
        private int nextMessageId = 1;

        /// <summary>Friend PK invitations accepted, oldest first (each starts a match: BattleHandlers.FriendPk).</summary>
        public readonly List<FriendPk> AcceptedPks = new List<FriendPk>();

        public string NewMessageId()
        {
            return (nextMessageId++).ToString();
        }

        /// <summary>
        /// What other is to user: FRIEND when they follow each other, ME_FOLLOW when only user follows,
        /// FOLLOW_ME when only other follows, STRANGER otherwise.
        /// </summary>
        public FriendlyType RelationOf(User user, User other)
        {
            bool follows = user.Follows.Contains(other.UserId);
            bool followed = other.Follows.Contains(user.UserId);
            if (follows && followed) return FriendlyType.FRIEND;
            if (follows) return FriendlyType.ME_FOLLOW;
            if (followed) return FriendlyType.FOLLOW_ME;
            return FriendlyType.STRANGER;
        }

        /// <summary>The users that stand to user in that relation, in the order they joined.</summary>
        public List<User> UsersOf(User user, FriendlyType type)
        {
            List<User> list = new List<User>();
            foreach (User other in Users.Values)
            {
                if (other != user && RelationOf(user, other) == type) list.Add(other);
            }
            return list;
        }

        /// <summary>user follows other; when other follows user already, both become friends.</summary>
        public void Follow(User user, User other)
        {
            user.Follows.Add(other.UserId);
            if (other.Follows.Contains(user.UserId))
            {
                user.Friends.Add(other.UserId);
                other.Friends.Add(user.UserId);
            }
        }

        /// <summary>user stops following other; friends are friends no more.</summary>
        public void Unfollow(User user, User other)
        {
            user.Follows.Remove(other.UserId);
            user.Friends.Remove(other.UserId);
            other.Friends.Remove(user.UserId);
        }
    }

    public partial class User
    {
        /// <summary>Ids of the players this user follows.</summary>
        public readonly HashSet<string> Follows = new HashSet<string>();
    }

    /// <summary>A friend PK the invitee accepted.</summary>
    public class FriendPk
    {
        public User Inviter;
        public User Invitee;
        public int GameId;
        public int GameGrade;
    }
}
