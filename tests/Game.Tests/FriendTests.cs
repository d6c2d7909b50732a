/*
 * Plays the friends and messages features end to end: a Player runs the game client against
 * p.State, the state its in-process server works on, and Peer objects act as other players. Each
 * Peer logs in over HTTP and exchanges length-prefixed protobuf frames with the gate. Tests seed
 * accounts and follow relations in p.State under lock(p.State) before the client logs in, then
 * drive the UI by hierarchy paths. WaitFor polls while the game keeps running, and each test
 * checks the result three ways: in the UI, in p.State, and in the messages the peers receive. UI
 * texts are compared against MultilingualManager lookups of text ids, not literal strings.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

/// <summary>Friends and messages jobs (44-49 of the job list), played against a second player.</summary>
public class FriendTests
{
    /// <summary>
    /// The common hierarchy prefix of the friend node under the main page; the section paths below
    /// are appended to it.
    /// </summary>
    const string Node = Player.Page + "MainPage/FriendNode/";
    const string Tips = "Canvas/TipManager/";

    /// <summary>
    /// Looks up the text id in MultilingualManager, so assertions match whatever the active
    /// language shows.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    static bool TipShows(Player p, string tip, string text)
    {
        GameObject go = p.Find(Tips + tip);
        // True only when the tip object exists, is active in the hierarchy and its Text child
        // shows exactly the given text; the first check uses UnityEngine.Object's bool conversion.
        return go && go.activeInHierarchy && p.Text(Tips + tip + "/Text") == text;
    }

    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        return go && go.activeInHierarchy;
    }

    /// <summary>The account this machine's visitor login will use, made beforehand so others can relate to it.</summary>
    static User Account(Player p, string nick)
    {
        // Every access to p.State in these tests takes this lock, including reads in assertions.
        lock (p.State)
        {
            User user = p.State.CreateUser(nick);
            // Tying the account to this device's identifier makes the later visitor login resolve
            // to this account, so relations seeded on it apply to the logged-in player.
            user.MachineCode = SystemInfo.deviceUniqueIdentifier;
            return user;
        }
    }

    /// <summary>Logs the game in as a visitor and opens the friend node.</summary>
    static void OpenFriends(Player p)
    {
        p.LoginAsVisitor();
        p.Click(Player.Page + "MainPage/btnFriend");
        // The button click alone does not prove the node has opened, so the helper waits for the
        // node to exist before the tests touch its paths.
        p.WaitFor(() => NodeManager.GetNode<FriendNode>() != null);
    }

    /// <summary>
    /// Another player on another client: logged in over HTTP as a visitor of its own machine code and
    /// talking to the gate with the game's protocol classes.
    /// </summary>
    sealed class Peer : IDisposable
    {
        /// <summary>
        /// got is filled by the receive thread and read by Wait and Has, so every use of it takes
        /// lock(got).
        /// </summary>
        readonly Player p;
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly string token;
        readonly List<Msg_S2C> got = new List<Msg_S2C>();
        public readonly User User;

        public Peer(Player p, string machineCode, string nick)
        {
            this.p = p;
            using (HttpClient http = new HttpClient())
            {
                // The peer's own machine code makes it a distinct visitor account from the
                // player's.
                FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string> { { "loginType", "3" }, { "machineCode", machineCode } });
                // The HTTP calls are blocked on with Result, so the constructor returns only once
                // login has answered.
                string json = http.PostAsync(NetWorkConfigUtils.HttpLoginUrl, form).Result.Content.ReadAsStringAsync().Result;
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    JsonElement data = doc.RootElement.GetProperty("data");
                    token = data.GetProperty("token").GetString();
                    // The gate port comes back as a string inside gateServerInfo and is parsed;
                    // the host is always loopback.
                    client = new TcpClient("127.0.0.1", int.Parse(data.GetProperty("gateServerInfo").GetProperty("port").GetString()));
                }
            }
            lock (p.State)
            {
                // The login just created or found the account for this machine code, and the nick
                // is set on it directly in the server state.
                User = p.State.FindUser(u => u.MachineCode == machineCode);
                User.Nick = nick;
            }
            stream = client.GetStream();
            // A background thread does not keep the test process alive; it reads frames until the
            // stream ends or fails.
            new Thread(Receive) { IsBackground = true }.Start();
            Send(new Msg_C2S { protoId = ProtoId.GET_USER_INFO_C2S });
            // The constructor waits for the reply, so a Peer is returned only after the gate has
            // answered a request sent over this connection.
            Wait(ProtoId.GET_USER_INFO_S2C);
        }

        public void Send(Msg_C2S msg)
        {
            // Each message is stamped with the token from login before it is framed.
            msg.token = token;
            byte[] body = ProtobufSerilizer.Serialize(msg);
            byte[] frame = new byte[4 + body.Length];
            // The length is written big-endian, most significant byte first: a 300-byte body gives
            // 0, 0, 1, 44.
            frame[0] = (byte)(body.Length >> 24);
            frame[1] = (byte)(body.Length >> 16);
            frame[2] = (byte)(body.Length >> 8);
            frame[3] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, frame, 4, body.Length);
            // Header and body go out in one Write, so the frame is sent as a single buffer.
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>The first message of that id received and not yet taken (the game runs meanwhile).</summary>
        public Msg_S2C Wait(ProtoId id)
        {
            Msg_S2C found = null;
            p.WaitFor(() =>
            {
                // Find returns the earliest received message with that id, so same-id messages are
                // taken in arrival order.
                lock (got) found = got.Find(m => m.protoId == id);
                return found != null;
            });
            // Removing the taken message makes the next Wait for the same id return the one after
            // it; several tests rely on this when they call Wait repeatedly for ADD_FRIEND_S2C or
            // USER_REFUSE_PK_S2C.
            lock (got) got.Remove(found);
            return found;
        }

        public bool Has(ProtoId id)
        {
            // Unlike Wait, this only looks and does not wait, so it can check that a message has
            // not arrived.
            lock (got) return got.Exists(m => m.protoId == id);
        }

        void Receive()
        {
            // Any exception, such as a read failing after Dispose closes the client, simply ends
            // the thread.
            try
            {
                byte[] header;
                // A null header means the stream ended cleanly, which ends the loop.
                while ((header = Read(4)) != null)
                {
                    byte[] body = Read((header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]);
                    if (body == null) return;
                    Msg_S2C msg = ProtobufSerilizer.DeSerialize<Msg_S2C>(body);
                    lock (got) got.Add(msg);
                }
            }
            catch (Exception)
            {
            }
        }

        byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                // Read may return fewer bytes than asked, so the loop keeps reading until count
                // bytes arrive; a return of 0 means the remote side closed, and null is returned.
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            // Closing the connection ends the Receive thread's read and takes the peer offline,
            // which Job44 relies on to test the offline push.
            client.Close();
        }
    }

    [Fact]
    public void Job44_FriendAndFollowListsWithOnlineCountsAndMarks()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            // The player's account is made before login so that relations can be seeded onto it
            // first.
            User me = Account(p, "Amy");
            User carol, dave, erin;
            lock (p.State)
            {
                carol = p.State.CreateUser("Carol");
                dave = p.State.CreateUser("Dave");
                erin = p.State.CreateUser("Erin");
                // Mutual follows make the peer and Carol friends; the one-way follows create one
                // followed user and one follower.
                foreach (User friend in new[] { bob.User, carol })
                {
                    p.State.Follow(me, friend);
                    p.State.Follow(friend, me);
                }
                p.State.Follow(me, dave);
                p.State.Follow(erin, me);
            }
            OpenFriends(p);

            // Friends open at once, online first, with "online/total".
            string friends = Node + "friendPnlParent/1/1/";
            // 1/2 counts the peer as online because it holds a live connection, while Carol has no
            // client at all.
            p.WaitFor(() => p.Text(friends + "onlineCountTxt") == "1/2" && Shows(p, friends + "rtfListParent/" + carol.UserId));
            Assert.Equal("Bob", p.Text(friends + "rtfListParent/" + bob.User.UserId + "/nickNameTxt"));
            Assert.True(Shows(p, friends + "rtfListParent/" + bob.User.UserId + "/online"));
            Assert.False(Shows(p, friends + "rtfListParent/" + carol.UserId + "/online"));
            // The online friend is child 0 even though Carol exists too, which checks the
            // online-first order.
            Assert.Equal(bob.User.UserId, p.Find(friends + "rtfListParent").transform.GetChild(0).name);

            // The follow lists show when their sections are opened; one pushed before then joins
            // those the login brought.
            using (Peer gina = new Peer(p, "gina-device", "Gina"))
            {
                // Gina's follow is pushed before the follows-me section is opened, so the wait is
                // on FriendManager's data rather than on the UI.
                gina.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
                p.WaitFor(() => FriendManager.Instance.friends[FriendlyType.FOLLOW_ME].ContainsKey(gina.User.UserId));
                // Section 2/6 is the list of users the player follows (it shows the
                // one-way-followed user) and 2/5 the list of followers.
                p.Click(Node + "friendPnlParent/2/6/tabTitle");
                p.WaitFor(() => Shows(p, Node + "friendPnlParent/2/6/rtfListParent/" + dave.UserId));
                Assert.Equal("Dave", p.Text(Node + "friendPnlParent/2/6/rtfListParent/" + dave.UserId + "/nickNameTxt"));
                p.Click(Node + "friendPnlParent/2/5/tabTitle");
                p.WaitFor(() => Shows(p, Node + "friendPnlParent/2/5/rtfListParent/" + gina.User.UserId));
                Assert.True(Shows(p, Node + "friendPnlParent/2/5/rtfListParent/" + erin.UserId));
                Assert.False(Shows(p, Node + "friendPnlParent/2/5/rtfListParent/" + dave.UserId));
            }

            // Bob goes offline and comes back: the pushes move his mark and the count.
            bob.Dispose();
            // Disposing closed the peer's connection, so the server pushes that the user went
            // offline and the mark disappears.
            p.WaitFor(() => !Shows(p, friends + "rtfListParent/" + bob.User.UserId + "/online"));
            Assert.Equal("0/2", p.Text(friends + "onlineCountTxt"));
            // A new Peer with the same machine code logs into the same account, so the same row
            // gets its online mark back.
            using (new Peer(p, "bob-device", "Bob"))
            {
                p.WaitFor(() => Shows(p, friends + "rtfListParent/" + bob.User.UserId + "/online"));
                Assert.Equal("1/2", p.Text(friends + "onlineCountTxt"));
            }

            // A new follower while the list is open joins "follows me".
            using (Peer frank = new Peer(p, "frank-device", "Frank"))
            {
                // The follows-me section was opened above and stays open, so the push adds the row
                // to the visible list.
                frank.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
                p.WaitFor(() => Shows(p, Node + "friendPnlParent/2/5/rtfListParent/" + frank.User.UserId));
                Assert.Equal("Frank", p.Text(Node + "friendPnlParent/2/5/rtfListParent/" + frank.User.UserId + "/nickNameTxt"));
            }
        }
    }

    /// <summary>The hierarchy path of an object, for the host's commands.</summary>
    static string PathOf(Component c)
    {
        // The path is built by walking up the parents, for objects such as spawned nodes and cards
        // whose place in the hierarchy is not fixed in advance.
        string path = c.name;
        for (Transform t = c.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }

    /// <summary>A long press: down, held over a second, up.</summary>
    static void LongPress(Player p, string path)
    {
        // The hold is counted in game time through p.Wait, so the game keeps running while the
        // button is held down.
        Host.Down(path);
        p.Wait(1.2f);
        Host.Up(path);
        Host.RunFrame();
    }

    [Fact]
    public void Job45_SearchByNicknameOrIdAndFollowBackMakesFriends()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            OpenFriends(p);
            User me = p.Me;
            string search = Node + "friendSearchPnl/";

            // An empty search sends nothing.
            p.Click(search + "btnFind");
            // After the empty search, the finding indicator is expected to stay hidden.
            p.Wait(0.2f);
            Assert.False(Shows(p, search + "finding"));

            // A partial nickname is enough to find the peer.
            p.Type(search + "inpFindRequirement", "Bo");
            p.Click(search + "btnFind");
            string row = search + "findResultParent/" + bob.User.UserId + "/";
            p.WaitFor(() => Shows(p, row + "nickNameTxt"));
            Assert.Equal("Bob", p.Text(row + "nickNameTxt"));
            Assert.True(Shows(p, row + "online"));

            p.Click(row + "btnFollow");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("601000035")));
            // Once the follow succeeds, the row's button shows a different text.
            Assert.Equal(Say("601000039"), p.Text(row + "buttonTxt"));
            p.Click(Node + "friendPnlParent/2/6/tabTitle");
            Assert.True(Shows(p, Node + "friendPnlParent/2/6/rtfListParent/" + bob.User.UserId));
            // On the followed side the relation arrives as FOLLOW_ME, followed by an ADDFRIEND
            // user message that the server also stores on that account.
            Assert.Equal(FriendlyType.FOLLOW_ME, bob.Wait(ProtoId.ADD_FRIEND_S2C).addFriend_S2C.friendlyInfo.friendlyType);
            Assert.Equal(UserMessageTypeEnum.ADDFRIEND, bob.Wait(ProtoId.SEND_USER_MESSAGE_S2C).sendUserMessage_S2C.userMessage.userMessageType);
            lock (p.State)
            {
                Assert.Equal(FriendlyType.ME_FOLLOW, p.State.RelationOf(me, bob.User));
                Assert.Single(bob.User.Messages);
            }

            // Bob follows back (found by id on his client): now they are friends on both sides.
            bob.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
            // Following back turns the relation into FRIEND on the peer's side, and the player is
            // told with a tip naming the peer.
            Assert.Equal(FriendlyType.FRIEND, bob.Wait(ProtoId.ADD_FRIEND_S2C).addFriend_S2C.friendlyInfo.friendlyType);
            p.WaitFor(() => TipShows(p, "SimpleTip", string.Format(Say("601000036"), "Bob")));
            p.WaitFor(() => Shows(p, Node + "friendPnlParent/1/1/rtfListParent/" + bob.User.UserId));
            // The peer's row moves from the followed list into the friends list.
            Assert.False(Shows(p, Node + "friendPnlParent/2/6/rtfListParent/" + bob.User.UserId));
            lock (p.State)
            {
                Assert.Contains(bob.User.UserId, me.Friends);
                Assert.Contains(me.UserId, bob.User.Friends);
                // Becoming friends clears the stored follow message on the peer's account.
                Assert.Empty(bob.User.Messages);
            }
        }
    }

    [Fact]
    public void Rule_OwnEntryOffersNoFollowAndTheServerRefusesSelfAndRepeatFollows()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            OpenFriends(p);
            User me = p.Me;
            string search = Node + "friendSearchPnl/";
            // Searching by the player's own id finds the own entry, which must show no follow
            // button.
            p.Type(search + "inpFindRequirement", me.UserId);
            p.Click(search + "btnFind");
            p.WaitFor(() => Shows(p, search + "findResultParent/" + me.UserId + "/nickNameTxt"));
            Assert.False(Shows(p, search + "findResultParent/" + me.UserId + "/btnFollow"));

            // The peer tries to follow itself, follows the player, then follows again: the first
            // and third are refused.
            bob.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = bob.User.UserId } });
            Assert.False(bob.Wait(ProtoId.ADD_FRIEND_S2C).addFriend_S2C.isSuccess);
            bob.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
            Assert.True(bob.Wait(ProtoId.ADD_FRIEND_S2C).addFriend_S2C.isSuccess);
            bob.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
            Assert.False(bob.Wait(ProtoId.ADD_FRIEND_S2C).addFriend_S2C.isSuccess);
            lock (p.State)
            {
                Assert.DoesNotContain(bob.User.UserId, bob.User.Follows);
                Assert.Equal(FriendlyType.FOLLOW_ME, p.State.RelationOf(me, bob.User));
                // Only one relation and one message remain on the player's account, so the refused
                // repeat left no trace.
                Assert.Single(me.Messages);
            }
        }
    }

    [Fact]
    public void Job46_FollowRequestsAtLoginAndLiveAgreeAndDeleteWithConfirmation()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = Account(p, "Amy");
            // The follow happens before the player logs in, so the request is among the data the
            // login brings.
            bob.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
            bob.Wait(ProtoId.ADD_FRIEND_S2C);

            p.LoginAsVisitor();
            p.WaitFor(() => Shows(p, Player.Page + "MainPage/newFriendMessageTip"));
            p.Click(Player.Page + "MainPage/btnFriend");
            p.WaitFor(() => NodeManager.GetNode<FriendNode>() != null);
            Assert.True(Shows(p, Node + "newMessageTip"));
            string requests = Node + "messageListPnlParent/2/";
            p.Click(requests + "tabTitle");
            string bobRow;
            // Message rows are named by message id, which is read from the server state.
            lock (p.State) bobRow = requests + "rtfListParent/" + me.Messages[0].messageId + "/";
            p.WaitFor(() => Shows(p, bobRow + "nickNameTxt"));
            Assert.Equal("Bob", p.Text(bobRow + "nickNameTxt"));

            // A live request from Carol.
            using (Peer carol = new Peer(p, "carol-device", "Carol"))
            {
                carol.Send(new Msg_C2S { protoId = ProtoId.ADD_FRIEND_C2S, addFriend_C2S = new AddFriend_C2S { friendUserId = me.UserId } });
                p.WaitFor(() => TipShows(p, "SimpleTip", string.Format(Say("601000036"), "Carol")));
                string carolRow;
                lock (p.State) carolRow = requests + "rtfListParent/" + me.Messages.Find(m => m.userId == carol.User.UserId).messageId + "/";
                p.WaitFor(() => Shows(p, carolRow + "nickNameTxt"));

                // Agree to Bob: friends, his request is gone.
                p.Click(bobRow + "btnAgree");
                // Agreeing to the follow request makes the follower a friend and removes the
                // request row.
                p.WaitFor(() => Shows(p, Node + "friendPnlParent/1/1/rtfListParent/" + bob.User.UserId) && !Shows(p, bobRow + "nickNameTxt"));
                lock (p.State) Assert.Contains(bob.User.UserId, me.Friends);
                // The search list holds only what a search returned: none was made.
                Assert.Null(p.Find(Node + "friendSearchPnl/findResultParent/" + bob.User.UserId));

                // Delete Carol's: cancel keeps it, confirm removes it.
                p.Click(carolRow + "btnCancel");
                // Deleting a request asks for confirmation in ChooseTip first.
                Assert.True(TipShows(p, "ChooseTip", Say("601000016")));
                p.Click(Tips + "ChooseTip/BtnCancel");
                p.Wait(0.3f);
                // One message remains after the cancel: Carol's, since Bob's was used up by the
                // agree.
                lock (p.State) Assert.Single(me.Messages);
                p.Click(carolRow + "btnCancel");
                p.Click(Tips + "ChooseTip/BtnSure");
                p.WaitFor(() => !Shows(p, carolRow + "nickNameTxt"));
                lock (p.State)
                {
                    Assert.Empty(me.Messages);
                    // Deleting a request does not undo the follow: Carol still follows the player.
                    Assert.Equal(FriendlyType.FOLLOW_ME, p.State.RelationOf(me, carol.User));
                }
                // With no requests left, the new-message tip on the node hides.
                Assert.False(Shows(p, Node + "newMessageTip"));
            }
        }
    }

    [Fact]
    public void Job47_LongPressUnfollowsOrDeletesAFriendAfterConfirmation()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = Account(p, "Amy");
            User dave;
            lock (p.State)
            {
                dave = p.State.CreateUser("Dave");
                p.State.Follow(me, bob.User);
                p.State.Follow(bob.User, me);
                p.State.Follow(me, dave);
            }
            OpenFriends(p);
            string bobRow = Node + "friendPnlParent/1/1/rtfListParent/" + bob.User.UserId;
            p.WaitFor(() => Shows(p, bobRow));
            string panel = Node + "deleteFriendPnl/";

            // A click is no long press; a long press asks first, and cancel keeps the friend.
            p.Click(bobRow);
            // A plain click is checked to leave the confirmation panel closed.
            Assert.False(Shows(p, panel + "btnSure"));
            LongPress(p, bobRow);
            Assert.True(Shows(p, panel + "btnSure"));
            Assert.Equal(Say("601000040"), p.Text(panel + "pnlTitleTxt"));
            Assert.Equal("Bob", p.Text(panel + "nickNameTxt"));
            p.Click(panel + "btnCancel");
            lock (p.State) Assert.Contains(bob.User.UserId, me.Friends);

            LongPress(p, bobRow);
            p.Click(panel + "btnSure");
            p.WaitFor(() => !Shows(p, bobRow));
            p.Click(Node + "friendPnlParent/2/5/tabTitle");
            Assert.True(Shows(p, Node + "friendPnlParent/2/5/rtfListParent/" + bob.User.UserId));
            // Deleting a friend only drops the player's own follow: the peer is told ME_FOLLOW,
            // the player is left with FOLLOW_ME, and the row moves to the followers list.
            Assert.Equal(FriendlyType.ME_FOLLOW, bob.Wait(ProtoId.DEL_FRIEND_S2C).delFriend_S2C.friendlyType);
            lock (p.State) Assert.Equal(FriendlyType.FOLLOW_ME, p.State.RelationOf(me, bob.User));

            // Unfollow Dave from the follow tab.
            p.Click(Node + "friendPnlParent/2/6/tabTitle");
            // The Dave row is looked up in the followed list, which was only just opened.
            string daveRow = Node + "friendPnlParent/2/6/rtfListParent/" + dave.UserId;
            p.WaitFor(() => Shows(p, daveRow));
            LongPress(p, daveRow);
            // The panel title here differs from the one shown when deleting a friend.
            Assert.Equal(Say("601000030"), p.Text(panel + "pnlTitleTxt"));
            p.Click(panel + "btnSure");
            p.WaitFor(() => !Shows(p, daveRow));
            // Dave never followed back, so unfollowing leaves the two as strangers.
            lock (p.State) Assert.Equal(FriendlyType.STRANGER, p.State.RelationOf(me, dave));
        }
    }

    /// <summary>Amy, the account this machine's visitor login will use, and Bob follow each other: friends.</summary>
    static User FriendOfBob(Player p, Peer bob)
    {
        User me = Account(p, "Amy");
        lock (p.State)
        {
            // Mutual follows are what make the two friends.
            p.State.Follow(me, bob.User);
            p.State.Follow(bob.User, me);
        }
        return me;
    }

    /// <summary>Bob, a friend, invites the player to a PK of game 5 at grade 1.</summary>
    static FriendPkNode Invite(Player p, Peer bob, User me)
    {
        // The invite is game 5 at grade 1; the tests later check these same values on the node and
        // in the match.
        bob.Send(new Msg_C2S
        {
            protoId = ProtoId.LAUNCH_FRIEND_PK_C2S,
            launchFriendPK_C2S = new LaunchFriendPK_C2S { pkUserId = me.UserId, gameId = 5, gameGrade = 1 }
        });
        // The node is waited for until it is active as well as present.
        p.WaitFor(() => NodeManager.GetNode<FriendPkNode>() != null && NodeManager.GetNode<FriendPkNode>().gameObject.activeInHierarchy);
        return NodeManager.GetNode<FriendPkNode>();
    }

    [Fact]
    public void Job48_AFriendsPkInvitationAcceptedStartsTheMatchRefusedTellsTheInviter()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = FriendOfBob(p, bob);
            // Two identical invitations are sent before the player logs in, so both are stored as
            // messages.
            for (int i = 0; i < 2; i++)
            {
                bob.Send(new Msg_C2S
                {
                    protoId = ProtoId.LAUNCH_FRIEND_PK_C2S,
                    launchFriendPK_C2S = new LaunchFriendPK_C2S { pkUserId = me.UserId, gameId = 5, gameGrade = 1 }
                });
            }
            p.WaitFor(() => { lock (p.State) return me.Messages.Count == 2; });

            // Invitations made while offline wait in the message list; the newer is refused from there.
            OpenFriends(p);
            // Section 1 of the message list holds PK invitations.
            p.Click(Node + "messageListPnlParent/1/tabTitle");
            string row, older;
            lock (p.State)
            {
                // Messages[1] is the second invitation sent, the newer one, and Messages[0] the
                // older.
                row = Node + "messageListPnlParent/1/rtfListParent/" + me.Messages[1].messageId + "/";
                older = Node + "messageListPnlParent/1/rtfListParent/" + me.Messages[0].messageId + "/";
            }
            Assert.Equal("Bob", p.Text(row + "nickNameTxt"));
            Assert.Equal(GameManager.Instance.GetGameName("5"), p.Text(row + "gameNameTxt"));
            Assert.Equal("c", p.Text(row + "gameDifficultTxt"));
            p.Click(row + "btnCancel");
            // Refusing from the list tells the inviter, with the refusing player's nick.
            Assert.Equal("Amy", bob.Wait(ProtoId.USER_REFUSE_PK_S2C).userRefusePK_S2C.nickName);
            // The answer settles both invitations of that game and grade, and the client is told of each.
            lock (p.State) Assert.Empty(me.Messages);
            // The older row disappears too, and the client's PK message list ends up empty.
            p.WaitFor(() => !Shows(p, older + "nickNameTxt") && FriendManager.Instance.userMessages[UserMessageTypeEnum.PK].Count == 0);
            p.WaitFor(() => !Shows(p, Node + "newMessageTip"));

            // A live invitation pops up; refused, the inviter hears of it.
            FriendPkNode node = Invite(p, bob, me);
            // The live invitation is refused from the popup node rather than from the list.
            p.Click(PathOf(node) + "/btnReject");
            Assert.Equal("Amy", bob.Wait(ProtoId.USER_REFUSE_PK_S2C).userRefusePK_S2C.nickName);
            lock (p.State)
            {
                Assert.Empty(p.State.AcceptedPks);
                Assert.Empty(me.Messages);
                // GameSeconds is set on the server state before the accepted match below is made.
                p.State.GameSeconds = 4;
            }

            // Accepted, both players get the match of that game and grade and its ready screen.
            node = Invite(p, bob, me);
            // The node's path is built at run time with PathOf, because where the node sits in the
            // hierarchy is not fixed.
            string path = PathOf(node) + "/";
            Assert.Equal(string.Format(Say("601000009"), "Bob"), p.Text(path + "pkInfoTxt"));
            Assert.Equal(GameManager.Instance.GetGameName("5"), p.Text(path + "gameNameTxt"));
            Assert.Equal("c", p.Text(path + "gameDifficultTxt"));
            p.Click(path + "btnAgree");
            // The inviter receives a FRIENDS_BATTLE match result naming the player as opponent,
            // for game 5.
            GameMatchResult_S2C match = bob.Wait(ProtoId.GAME_MATCH_RESULT_S2C).gameMatchResult_S2C;
            Assert.Equal(GameBattleType.FRIENDS_BATTLE, match.gameBattleType);
            Assert.Equal(me.UserId, match.matchUser.userId);
            Assert.Equal(5, match.gameConfig.GameID);
            string ready = Player.Page + "MainPage/GameReadyNode/";
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && Shows(p, ready + "btnReady"));
            Assert.Equal(GameBattleType.FRIENDS_BATTLE, GameManager.Instance.gameBattleType);
            Assert.Equal("Bob", p.Text(ready + "battlePnl/RightPlayerHead/" + bob.User.UserId + "/NickName"));
            lock (p.State)
            {
                FriendPk pk = p.State.AcceptedPks[0];
                Assert.Same(bob.User, pk.Inviter);
                Assert.Same(me, pk.Invitee);
                Assert.Equal(5, pk.GameId);
                Assert.Empty(me.Messages);
                // Both users are checked to share the same game config object.
                Assert.Same(bob.User.Game.Config, me.Game.Config);
                Assert.Equal(95, me.Power);
                Assert.Equal(95, bob.User.Power);
            }

            // Both ready, the game loads for both; each sees the other's score and the same winner.
            bob.Send(new Msg_C2S { protoId = ProtoId.SYNC_READY_STATE_C2S, syncReadyState_C2S = new SyncReadyState_C2S { gameBattleType = GameBattleType.FRIENDS_BATTLE, isReady = true } });
            // The inviter readies first and the player's ready screen shows the mark on the
            // right-hand head before the player readies.
            p.WaitFor(() => Shows(p, ready + "battlePnl/RightPlayerHead/Ready"));
            p.Click(ready + "btnReady");
            bob.Wait(ProtoId.START_LOAD_GAME_S2C);
            bob.Send(new Msg_C2S { protoId = ProtoId.LOAD_GAME_SUCCESS_C2S, loadGameSuccess_C2S = new LoadGameSuccess_C2S { gameId = 5, gameBattleType = GameBattleType.FRIENDS_BATTLE } });
            bob.Wait(ProtoId.START_GAME_S2C);
            p.WaitFor(() => PageManager.Instance.CurrentPage is Game5Page && GameManager.Instance.gameRecordId != 0);
            // One right answer reported by the peer shows as a score of 10 on the player's screen.
            bob.Send(new Msg_C2S { protoId = ProtoId.REPORT_OPERATION_ACTION_C2S, reportOperationAction_C2S = new ReportOperationAction_C2S { gameId = 5, action = ActionResultEnum.RIGHT, resultCount = 1, currentRound = 1, gameBattleType = GameBattleType.FRIENDS_BATTLE } });
            p.WaitFor(() => p.Text(Player.Page + "Game5Page/Main/GameTop/gameBattleTop/rightPalyer/Score/scoreTxt") == "10");
            // The longer timeout covers the remaining game time before the battle-over node
            // appears.
            p.WaitFor(() => NodeManager.GetNode<GameOverBattleNode>() != null, 15);
            string over = Player.Page + "Game5Page/GameOverBattleNode/";
            p.WaitFor(() => p.Text(over + "leftScoreText") == "0" && p.Text(over + "rightScoreText") == "10");
            Assert.Equal("胜利", p.Text(over + "rightResultText"));
            CollegeBattleSettle_S2C theirs = bob.Wait(ProtoId.COLLEGE_BATTLE_SETTLE_S2C).collegeBattleSettle_S2C;
            // The peer's settlement agrees with the player's screen: the peer wins and the player
            // scored 0.
            Assert.Equal(MatchResult.WIN, theirs.battlePlayerResult.Find(r => r.userId == bob.User.UserId).matchResult);
            Assert.Equal(0, theirs.battlePlayerResult.Find(r => r.userId == me.UserId).score);
        }
    }

    [Fact]
    public void FriendPkIsSettledOnceBothGamesAreOverWithBothFinalScores()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = FriendOfBob(p, bob);
            // A shorter game length, so the player's game ends before the peer has even loaded.
            lock (p.State) p.State.GameSeconds = 2;
            p.LoginAsVisitor();
            p.Click(PathOf(Invite(p, bob, me)) + "/btnAgree");
            bob.Wait(ProtoId.GAME_MATCH_RESULT_S2C);
            string ready = Player.Page + "MainPage/GameReadyNode/";
            p.WaitFor(() => NodeManager.GetNode<GameReadyNode>() != null && Shows(p, ready + "btnReady"));
            bob.Send(new Msg_C2S { protoId = ProtoId.SYNC_READY_STATE_C2S, syncReadyState_C2S = new SyncReadyState_C2S { gameBattleType = GameBattleType.FRIENDS_BATTLE, isReady = true } });
            p.Click(ready + "btnReady");
            bob.Wait(ProtoId.START_LOAD_GAME_S2C);

            // Amy's game is over before Bob's starts: her result waits for his game.
            p.WaitFor(() => { lock (p.State) return me.Game != null && me.Game.Over; }, 15);
            p.Wait(0.5f);
            Assert.Null(NodeManager.GetNode<GameOverBattleNode>());
            bob.Send(new Msg_C2S { protoId = ProtoId.LOAD_GAME_SUCCESS_C2S, loadGameSuccess_C2S = new LoadGameSuccess_C2S { gameId = 5, gameBattleType = GameBattleType.FRIENDS_BATTLE } });
            bob.Wait(ProtoId.START_GAME_S2C);
            bob.Send(new Msg_C2S { protoId = ProtoId.REPORT_OPERATION_ACTION_C2S, reportOperationAction_C2S = new ReportOperationAction_C2S { gameId = 5, action = ActionResultEnum.RIGHT, resultCount = 1, currentRound = 1, gameBattleType = GameBattleType.FRIENDS_BATTLE } });

            // Both over: the same final scores on both sides.
            p.WaitFor(() => NodeManager.GetNode<GameOverBattleNode>() != null, 15);
            // Both final scores appear only once the peer's game is over as well.
            string over = Player.Page + "Game5Page/GameOverBattleNode/";
            p.WaitFor(() => p.Text(over + "leftScoreText") == "0" && p.Text(over + "rightScoreText") == "10");
            CollegeBattleSettle_S2C theirs = bob.Wait(ProtoId.COLLEGE_BATTLE_SETTLE_S2C).collegeBattleSettle_S2C;
            Assert.Equal(10, theirs.battlePlayerResult.Find(r => r.userId == bob.User.UserId).score);
            Assert.Equal(0, theirs.battlePlayerResult.Find(r => r.userId == me.UserId).score);
        }
    }

    [Fact]
    public void Rule_ARefusedInvitationShowsTheInviterTheRefusalTip()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = FriendOfBob(p, bob);
            p.LoginAsVisitor();
            // Here the player invites the peer from the client side.
            MatchManager.Instance.MathFriendBattle(5, bob.User.UserId, 1);
            UserMessage invitation = bob.Wait(ProtoId.SEND_USER_MESSAGE_S2C).sendUserMessage_S2C.userMessage;
            Assert.Equal("Amy", invitation.nick);
            // The peer refuses through the message-operation request, quoting the invitation's
            // message id.
            bob.Send(new Msg_C2S
            {
                protoId = ProtoId.USER_OPERATE_PK_MESSAGE_C2S,
                userOperatePKMessage_C2S = new UserOperatePKMessage_C2S { isAccept = false, pkUserId = me.UserId, gameId = 5, gameGrade = 1, messageId = invitation.messageId }
            });
            p.WaitFor(() => TipShows(p, "SimpleTip", string.Format(Say("601000048"), "Bob")));
            // A refused invitation leaves no accepted PK behind.
            lock (p.State) Assert.Empty(p.State.AcceptedPks);
        }
    }

    [Fact]
    public void Job49_ChallengeAFriendFromAGameCardWithADifficulty()
    {
        using (Player p = new Player())
        using (Peer bob = new Peer(p, "bob-device", "Bob"))
        {
            User me = Account(p, "Amy");
            User carol;
            lock (p.State)
            {
                carol = p.State.CreateUser("Carol");
                foreach (User friend in new[] { bob.User, carol })
                {
                    p.State.Follow(me, friend);
                    p.State.Follow(friend, me);
                }
                // The play record of game 2 is set on the server state before login.
                me.RecordOf(2).Reached = 6;
            }
            p.LoginAsVisitor();
            p.Click(Player.Page + "MainPage/btnCollege");
            p.WaitFor(() => NodeManager.GetNode<CollegeTaskNode>() != null);
            p.Click(Player.Page + "MainPage/CollegeTaskNode/ChallengingTaskPage/AbilityTypeNode/Attention");
            GameAbilityItem card = null;
            p.WaitFor(() => NodeManager.GetNode<CollegeTaskNode>() != null
                && (card = Array.Find(NodeManager.GetNode<CollegeTaskNode>().GetComponentsInChildren<GameAbilityItem>(), c => c.GameID == 2)) != null);
            p.Click(PathOf(card) + "/BtnBattle");
            p.WaitFor(() => NodeManager.GetNode<BattleNode>() != null);
            string node = PathOf(NodeManager.GetNode<BattleNode>()) + "/";

            p.Click(node + "btnOpenSelectGame");
            Assert.True(Shows(p, node + "selectGamePnl"));
            Assert.Equal(GameBattleType.FRIENDS_BATTLE, GameManager.Instance.gameBattleType);
            string grades = node + "selectHardContrl/LevelItemParent/LevelItemPfb(Clone)";
            // Level items run in reverse order of grade: the second item gives grade 1 and the
            // first gives grade 2.
            p.Click(grades + "[2]");
            Assert.Equal(1, GameManager.Instance.CurGameGrade);
            p.Click(grades + "[1]");
            Assert.Equal(2, GameManager.Instance.CurGameGrade);

            // Online friends only; the play button does nothing until one is picked.
            p.Click(node + "btnSelectFriend");
            // The picker lists online friends only: the online peer has a row, and offline Carol
            // has none.
            Assert.True(Shows(p, node + "selectFriendPnl"));
            Assert.False(Shows(p, node + "noFriendOb"));
            Assert.Equal("Bob", p.Text(node + "friendsParent/" + bob.User.UserId + "/nickNameTxt"));
            Assert.Null(p.Find(node + "friendsParent/" + carol.UserId));
            p.Click(node + "btnPlayFriend");
            p.Wait(0.3f);
            // No invitation reached the peer, since no friend was picked.
            Assert.False(bob.Has(ProtoId.SEND_USER_MESSAGE_S2C));

            // Typing a filter that matches no nick hides the row; typing part of the nick shows it
            // again.
            p.Type(node + "inpSearchFriend", "x");
            Assert.False(Shows(p, node + "friendsParent/" + bob.User.UserId));
            p.Type(node + "inpSearchFriend", "Bo");
            p.Click(node + "friendsParent/" + bob.User.UserId);
            p.Click(node + "btnPlayFriend");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("601000047")));
            UserMessage invitation = bob.Wait(ProtoId.SEND_USER_MESSAGE_S2C).sendUserMessage_S2C.userMessage;
            Assert.Equal(UserMessageTypeEnum.PK, invitation.userMessageType);
            Assert.Equal("Amy", invitation.nick);
            // The invitation carries the game id and the grade picked above.
            Assert.Equal(2, invitation.pkGameId);
            Assert.Equal(2, invitation.gameGrade);
            Assert.Equal("b", invitation.gameDifficult);
            // The server stores the invitation as the peer's first message, under the same message
            // id.
            lock (p.State) Assert.Equal(invitation.messageId, bob.User.Messages[0].messageId);
        }
    }
}
