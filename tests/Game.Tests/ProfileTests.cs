/*
 * Tests that drive the game client through a Player harness and check both the screens and the
 * server's records for profile, VIP and settings features. Each test opens a Player in a using
 * block and logs in, either directly or through OpenProfile or OpenSettings. It then clicks and
 * types on scene paths built from the constants below, and waits for the interface to react. Most
 * checks of server-side User records are made under lock (p.State). Some tests skip the buttons
 * and send protocol messages through MessageProcessor or RuntimeTool. Extra accounts come from
 * posting to the server's HTTP login address.
 */
using System.Collections.Generic;
using System.Net.Http;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Profile and settings jobs (24-40 of the job list).</summary>
public class ProfileTests
{
    /// <summary>
    /// Paths end with a slash, so a child name is appended directly, as in Info + "userId"; Info
    /// and Settings both sit under the main page.
    /// </summary>
    const string Main = Player.Page + "MainPage/";
    const string Info = Main + "UserInfoNode/";
    const string Settings = Main + "SettingNode/setBtnsWindow/";
    /// <summary>
    /// Tips is rooted at the canvas rather than the page, so a tip is found whichever page or node
    /// is open.
    /// </summary>
    const string Tips = "Canvas/TipManager/";

    /// <summary>
    /// Expected texts are looked up through the same multilingual table the client uses, so
    /// assertions do not depend on the language the ids resolve to.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    /// <summary>
    /// Shows is false both when the path finds nothing and when the object or any of its parents is
    /// inactive, so hidden panels count as not shown.
    /// </summary>
    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        return go && go.activeInHierarchy;
    }

    /// <summary>
    /// The check runs once and does not wait; a direct Assert on it holds only when the tip appears
    /// within the click itself, and tests that need a server reply wrap it in WaitFor.
    /// </summary>
    static bool TipShows(Player p, string text)
    {
        return Shows(p, Tips + "SimpleTip") && p.Text(Tips + "SimpleTip/Text") == text;
    }

    /// <summary>
    /// Needs the object, its Image and a sprite to exist, so callers reach it only after a wait has
    /// shown the node or inside a WaitFor condition.
    /// </summary>
    static string SpriteOf(Player p, string path) { return p.Find(path).GetComponent<Image>().sprite.name; }

    /// <summary>Logs in as a visitor and opens the own profile from the main page's head.</summary>
    static User OpenProfile(Player p)
    {
        // The profile arrives asynchronously, so the wait holds until the life-record item, the ID
        // line built from the server's user id, and the head node named by that id are all active.
        p.LoginAsVisitor();
        p.Click(Main + "btnHead");
        User me = p.Me;
        p.WaitFor(() => Shows(p, Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)")
            && p.Text(Info + "userId") == "ID：" + me.UserId && Shows(p, Info + me.UserId + "/Head"));
        // The returned User is the server's own record, so later asserts read the values the
        // server actually holds.
        return me;
    }

    /// <summary>Another player's account, made by the server's own visitor login over HTTP.</summary>
    static User SecondPlayer(Player p, string machineCode, string nick)
    {
        // Login type 3 with a machine code creates a visitor account; Wait blocks until the reply,
        // so the account exists before it is looked up below.
        using (HttpClient http = new HttpClient())
        {
            http.PostAsync(NetWorkConfigUtils.HttpLoginUrl, new FormUrlEncodedContent(new Dictionary<string, string>
                { { "loginType", "3" }, { "machineCode", machineCode } })).Wait();
        }
        lock (p.State)
        {
            // The new account is found by the machine code that was posted, and its nick is
            // replaced under the lock so later rank rows and profiles show the chosen name.
            User user = p.State.FindUser(u => u.MachineCode == machineCode);
            user.Nick = nick;
            return user;
        }
    }

    [Fact]
    public void Job24_OwnProfileShowsTheServersValues()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            Assert.Equal("ID：" + me.UserId, p.Text(Info + "userId"));
            Assert.Equal(me.Nick, p.Text(Info + "nickNameText"));
            // The city the location was given before the connection reached the server.
            lock (p.State) Assert.Equal(p.State.City, me.City);
            Assert.Equal(me.City, p.Text(Info + "posText"));
            Assert.Equal(Say("350100001"), p.Text(Info + "title"));
            // A new account holds the first title.
            Assert.Equal("学徒 1级", p.Text(Info + "currentName"));
            Assert.Equal(Say("350100012"), p.Text(Info + "btnUpdatePhone/PhoneText"));
            // A new visitor has no chosen head, so the head image uses the default sprite.
            Assert.Equal("default_head", SpriteOf(p, Info + me.UserId + "/Head"));
            Assert.Equal(Say("651000002"), p.Text(Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)/trackContent"));
            Assert.True(Shows(p, Info + "modificationBtn") && Shows(p, Info + "btnShareBrain") && Shows(p, Info + "ToggleVip"));
            // The top mask is only for other players' profiles; Job32 expects it shown there.
            Assert.False(Shows(p, Info + "topInfoMask"));
        }
    }

    [Fact]
    public void Job25_NicknameSexAndAgeAreSaved()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "modificationBtn");
            // The panel's sex buttons are named by their value, so clicking child "1" sends sex 1,
            // which the later asserts and the "common_sex_1" sprite check.
            p.Type(Info + "ModifyPanl/nickName", "小明");
            p.Click(Info + "ModifyPanl/1");
            p.Click(Info + "ModifyPanl/selectAgeDropDown");
            p.Click(Info + "ModifyPanl/selectAgeDropDown/DropdownList/Item3");
            p.Click(Info + "ModifyPanl/confirmBtn");
            // The nickname text changes only once the server's reply arrives, so the server-side
            // checks follow this wait.
            p.WaitFor(() => p.Text(Info + "nickNameText") == "小明");
            lock (p.State)
            {
                Assert.Equal("小明", me.Nick);
                Assert.Equal(1, me.Sex);
                Assert.Equal("25-34岁", me.Age);
            }
            Assert.Equal("25-34岁", p.Text(Info + "ageText"));
            Assert.False(Shows(p, Info + "ModifyPanl"));
            // The sex sprite name carries the sex value, so sex 1 shows "common_sex_1".
            p.WaitFor(() => SpriteOf(p, Info + me.UserId + "/Sex") == "common_sex_1");
            // The main page's own user node is refreshed as well as the profile.
            Assert.Equal("小明", p.Text(Main + me.UserId + "/NickName"));
        }
    }

    [Fact]
    public void EmptyOrIllicitNicknameKeepsTheOldOne()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            string old = me.Nick;
            // The sex goes through each time, so the reply shows the nick was sent.
            foreach (string[] edit in new[] { new[] { "", "-1" }, new[] { "管理员", "1" } })
            {
                p.Click(Info + "modificationBtn");
                p.Type(Info + "ModifyPanl/nickName", edit[0]);
                p.Click(Info + "ModifyPanl/" + edit[1]);
                p.Click(Info + "ModifyPanl/confirmBtn");
                // Waiting for the server's sex to match shows the request was handled, so the
                // unchanged nick checked next is the server's answer and not a slow reply.
                p.WaitFor(() => { lock (p.State) return me.Sex == int.Parse(edit[1]); });
                lock (p.State) Assert.Equal(old, me.Nick);
                // After the refusal the input field is reset to the old nick instead of keeping
                // the typed text.
                p.WaitFor(() => p.Find(Info + "ModifyPanl/nickName").GetComponent<InputField>().text == old);
            }
            Assert.Equal(old, p.Text(Info + "nickNameText"));
        }
    }

    [Fact]
    public void Job26_SignatureIsSaved()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            // Typing in the signature field sends it with no confirm button; the tip shown
            // afterwards marks the server's reply.
            p.Type(Info + "signInuput", "每天进步一点");
            p.WaitFor(() => TipShows(p, Say("350100025")));
            lock (p.State) Assert.Equal("每天进步一点", me.Sign);
            // The client's own model also keeps the new signature, not only the server.
            Assert.Equal("每天进步一点", UserInfoModel.Instance.personalitySignature);
        }
    }

    [Fact]
    public void Job27_PresetHeadIsChosen()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "resetHeadBtn");
            // Choosing a preset head sends its sprite name, so the server stores "head_3" as the
            // head address.
            p.Click(Info + "ResetHeadPanl/heads/head_3");
            p.Click(Info + "ResetHeadPanl/confirmBtn");
            p.WaitFor(() => SpriteOf(p, Info + me.UserId + "/Head") == "head_3");
            lock (p.State) Assert.Equal("head_3", me.HeadImgUrl);
            Assert.False(Shows(p, Info + "ResetHeadPanl"));
            // The head on the main page changes as well as the one on the profile.
            Assert.Equal("head_3", SpriteOf(p, Main + me.UserId + "/Head"));
            // A refresh from the server shows its new values, the head sprite now being at hand.
            lock (p.State) me.City = "Elsewhere";
            // City is changed only on the server, so when the position text changes it can only be
            // showing the new user-info reply.
            MessageProcessor.SendMessage(ProtoId.GET_USER_INFO_C2S, false);
            p.WaitFor(() => p.Text(Info + "posText") == "Elsewhere");
        }
    }

    /// <summary>A WeChat account made by the server's own login, its head picture a web address.</summary>
    static User WeChatPlayer(Player p, string openId, string headUrl)
    {
        // The nickname is set equal to the open id, which is how the account is found again below.
        string identity = "{\"openid\":\"" + openId + "\",\"nickname\":\"" + openId + "\",\"headimgurl\":\"" + headUrl + "\"}";
        using (HttpClient http = new HttpClient())
        {
            http.PostAsync(NetWorkConfigUtils.HttpLoginUrl, new FormUrlEncodedContent(new Dictionary<string, string>
                { { "loginType", "1" }, { "loginChannel", "wx" }, { "userInfoJson", identity } })).Wait();
        }
        // The account is looked up by its nick, which is the open id sent above.
        lock (p.State) return p.State.FindUser(u => u.Nick == openId);
    }

    [Fact]
    public void HeadMissingFromTheBundleIsFetchedFromTheServerOrFallsBackToDefault()
    {
        using (Player p = new Player())
        {
            // The first account's head is an image served by the game server itself, so the
            // download is expected to succeed.
            string url = NetWorkConfigUtils.ipAndPort + "/image/wx_amy.png";
            User amy = WeChatPlayer(p, "amy", url);
            // The second account's head points at a loopback port that the test expects not to
            // answer, so its download fails.
            User bob = WeChatPlayer(p, "bob", "http://127.0.0.1:1/none.png");
            Assert.Equal(url, amy.HeadImgUrl);
            p.LoginAsVisitor();
            foreach (User other in new[] { amy, bob })
            {
                // Asking for another user's info opens their profile directly, without going
                // through the rank list.
                RuntimeTool.SendMessageGetOtherUserInfo(other.UserId);
                // A downloaded head is expected to have its sprite named after its URL; a failed
                // download leaves "default_head".
                string head = other == amy ? url : "default_head";
                p.WaitFor(() => Shows(p, Info + other.UserId + "/Head") && SpriteOf(p, Info + other.UserId + "/Head") == head);
            }
        }
    }

    [Fact]
    public void Job28_PhoneIsBoundWithTheServersCode()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            string node = Main + "BindPhoneNode/";
            p.Click(Info + "btnUpdatePhone");
            p.WaitFor(() => Shows(p, node + "title"));
            Assert.Equal(Say("350100012"), p.Text(node + "title"));

            // Ten digits fail the client's own phone check, and the tip is asserted at once with
            // no wait, so no request goes out.
            p.Type(node + "inputPhone", "1381234567");
            p.Click(node + "btnGetVerCode");
            Assert.True(TipShows(p, Say("100200017")));

            p.Type(node + "inputPhone", "13812345678");
            p.Click(node + "btnGetVerCode");
            // The code goes out by SMS only: the reply names the phone and leaves the code out.
            p.WaitFor(() => NodeManager.GetNode<BindPhoneNode>().phone == "13812345678");
            Assert.True(string.IsNullOrEmpty(NodeManager.GetNode<BindPhoneNode>().code));
            // "000000" stands as a wrong code, and the server is expected to refuse it.
            p.Type(node + "inputVerificationCode", "000000");
            p.Click(node + "btnBind");
            // The server checks the code and refuses a wrong one.
            p.WaitFor(() => TipShows(p, Say("350100027")));

            string code;
            // The client never receives the code, so the test reads the code pending on the
            // server's user record.
            lock (p.State) code = me.PendingPhoneCode;
            p.Type(node + "inputVerificationCode", code);
            p.Click(node + "btnBind");
            // A successful bind closes the bind node.
            p.WaitFor(() => NodeManager.GetNode<BindPhoneNode>() == null);
            lock (p.State) Assert.Equal("13812345678", me.Phone);

            p.Click(Main + "btnHead");
            // The bound number is masked down to its first three and last four digits: 13812345678
            // shows as 138****5678.
            p.WaitFor(() => Shows(p, Info + "btnUpdatePhone/PhoneText") && p.Text(Info + "btnUpdatePhone/PhoneText") == "138****5678");
            p.Click(Info + "btnUpdatePhone");
            p.WaitFor(() => Shows(p, node + "title"));
            // With a phone already bound, the bind node opens under a different title.
            Assert.Equal(Say("350100030"), p.Text(node + "title"));
        }
    }

    [Fact]
    public void Job29_BrainValuesShow()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            lock (p.State)
            {
                // The values are set on the server first; the client sees them only after it asks
                // for brain values again.
                me.Brain.brainValue = 321;
                me.Brain.memory = 88;
            }
            MessageProcessor.SendMessage(ProtoId.GET_BRAIN_VALUE_C2S);
            p.WaitFor(() => UserInfoModel.Instance.brainValue.brainValue == 321);
            p.Click(Main + "btnHead");
            p.Click(Info + "ToggleBrain");
            p.WaitFor(() => p.Text(Info + "brainValueText") == "321" && p.Text(Info + "memoryText") == "88");
            // Reasoning was never set, so it shows "0".
            Assert.Equal("0", p.Text(Info + "reasoningText"));
        }
    }

    [Fact]
    public void SettledGameRaisesItsAbilityAndRecordsTheNewBest()
    {
        using (Player p = new Player())
        {
            // Two correct answers end the game; the game-over node is given a longer wait of 15.
            GameFlowTests.StartGame9(p, 4);
            GameFlowTests.WaitForPlay(p);
            GameFlowTests.Answer(p, true);
            GameFlowTests.Answer(p, true);
            p.WaitFor(() => NodeManager.GetNode<GameOverChallengeNode>() != null, 15);
            p.Click(GameFlowTests.G9 + "GameOverChallengeNode/returnBtn");
            p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
            // Game 9 trains attention: its score raises attention and the total, and it is the game's best.
            p.Click(Main + "btnHead");
            string item = Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)/trackContent";
            // The new best adds a life record giving the game's name and place.
            p.WaitFor(() => Shows(p, item) && p.Text(item) == "颜色文字训练第1名");
            p.Click(Info + "ToggleBrain");
            // The score of 20 raises both the total brain value and attention by 20, while memory
            // stays at 0.
            p.WaitFor(() => p.Text(Info + "brainValueText") == "20" && p.Text(Info + "attentionText") == "20");
            Assert.Equal("0", p.Text(Info + "memoryText"));
            // With these answers the server's attention progress ends at exactly 1.0.
            lock (p.State) Assert.Equal(1.0, p.Me.Brain.attentionProgress);
        }
    }

    [Fact]
    public void Job30_BrainValuesAreSharedThroughShareNode()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "btnShareBrain");
            p.WaitFor(() => Shows(p, Main + "ShareNode/btnWechat"));
            // Sharing opens the shared share node, not the profile's own share panel.
            Assert.False(Shows(p, Info + "brainSharePnl"));
            p.Click(Main + "ShareNode/btnWechat");
            // The server records each share; a share ending in this button name proves the brain
            // share reached it.
            p.WaitFor(() => { lock (p.State) return me.Shares.Exists(x => x.EndsWith("btnShareBrainUserInfo")); });
            // The share node closes itself after sharing.
            Assert.Null(NodeManager.GetNode<ShareNode>());
        }
    }

    [Fact]
    public void Job31_LifeRecordsAndTheirPrivacy()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            string item = Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)/";
            // A new account's first record is dated today in year-month-day form, compared with
            // the local clock.
            Assert.Equal(System.DateTime.Now.ToString("yyyy-MM-dd"), p.Text(item + "trackTime"));
            Assert.Equal(Say("651000002"), p.Text(item + "trackContent"));
            Assert.True(Shows(p, Info + "InfoPage/privacyDropDown"));
            // On the own profile the privacy notice is hidden whatever the setting.
            Assert.False(Shows(p, Info + "InfoPage/myTrackPage/PrivacyStatus"));

            p.Click(Info + "InfoPage/privacyDropDown");
            // The second dropdown item maps to friends-only on the server.
            p.Click(Info + "InfoPage/privacyDropDown/DropdownList/Item1");
            p.WaitFor(() => { lock (p.State) return me.LifeRecordPrivacy == PrivacyType.FRIENDS_ONLY; });
            p.Click(Info + "InfoPage/myDiaryTab");
            // The diary tab only shows a tip instead of opening a page.
            Assert.True(TipShows(p, Say("150100001")));
        }
    }

    [Fact]
    public void Job32_AnotherPlayersProfileFromARankRow()
    {
        using (Player p = new Player())
        {
            // The second account's values are set before logging in, so the rank list loaded after
            // login already holds them.
            User bob = SecondPlayer(p, "bob-device", "Bob");
            lock (p.State)
            {
                bob.Brain.brainValue = 500;
                bob.Sign = "Bob's sign";
            }
            p.LoginAsVisitor();
            p.Click(Main + "btnRank");
            string row = Main + "RankNode/1/targetPage/ItemParent/infoItemPfb(Clone)/";
            // The rank row is matched by the nick set when the account was made, so the wait holds
            // until the list has loaded.
            p.WaitFor(() => Shows(p, row + "nickName") && p.Text(row + "nickName") == "Bob");
            p.Click(row + "headImg");
            p.WaitFor(() => Shows(p, Info + "userId") && p.Text(Info + "userId") == "ID：" + bob.UserId);
            Assert.Equal("Bob", p.Text(Info + "nickNameText"));
            // Another player's profile uses a different title and phone label, masks the top info
            // and records, and hides the edit, share, VIP and privacy controls.
            Assert.Equal(Say("350400008"), p.Text(Info + "title"));
            Assert.Equal("Bob's sign", p.Find(Info + "signInuput").GetComponent<InputField>().text);
            Assert.Equal(Say("450600034"), p.Text(Info + "phoneText"));
            Assert.True(Shows(p, Info + "topInfoMask") && Shows(p, Info + "trackMask"));
            Assert.False(Shows(p, Info + "btnShareBrain") || Shows(p, Info + "modificationBtn") || Shows(p, Info + "ToggleVip"));
            Assert.False(Shows(p, Info + "InfoPage/privacyDropDown"));
            // The brain value of 500 set on the server arrives after the profile itself, so it is
            // waited for.
            p.WaitFor(() => p.Text(Info + "brainValueText") == "500");
            p.WaitFor(() => Shows(p, Info + "InfoPage/myTrackPage/trackItemParent/trackItemPfb(Clone)"));
            // The second account keeps its default privacy here, and its records show without a
            // privacy notice.
            Assert.False(Shows(p, Info + "InfoPage/myTrackPage/PrivacyStatus"));
        }
    }

    [Fact]
    public void OthersRecordsFollowTheirPrivacy()
    {
        using (Player p = new Player())
        {
            User bob = SecondPlayer(p, "bob-device", "Bob");
            User me = OpenProfile(p);
            string track = Info + "InfoPage/myTrackPage/";
            // The two players are not friends in this loop, so only public records are visible;
            // private and friends-only both show the notice instead of items.
            foreach (PrivacyType privacy in new[] { PrivacyType.PRIVACE, PrivacyType.FRIENDS_ONLY, PrivacyType.PUBLIC })
            {
                lock (p.State) bob.LifeRecordPrivacy = privacy;
                RuntimeTool.SendMessageGetOtherUserInfo(bob.UserId);
                RuntimeTool.SendMessageRequestUserLifeRecord(1, 10, bob.UserId);
                p.WaitFor(() => Shows(p, Info + "userId") && p.Text(Info + "userId") == "ID：" + bob.UserId && !Shows(p, Info + "InfoPage/privacyDropDown"));
                bool hidden = privacy != PrivacyType.PUBLIC;
                p.WaitFor(() => Shows(p, track + "PrivacyStatus") == hidden && Shows(p, track + "trackItemParent/trackItemPfb(Clone)") == !hidden);
                // The server's own rule must agree with what the screen showed.
                lock (p.State) Assert.Equal(!hidden, ProfileHandlers.CanSeeRecords(me, bob));
                // Closing the node and waiting until it is gone makes the next round's waits read
                // a freshly built profile.
                NodeManager.GetNode<UserInfoNode>().Close();
                p.WaitFor(() => NodeManager.GetNode<UserInfoNode>() == null);
            }
            // A friend sees friends-only records.
            lock (p.State)
            {
                bob.LifeRecordPrivacy = PrivacyType.FRIENDS_ONLY;
                bob.Friends.Add(me.UserId);
                // Friendship is recorded on both users before the rule is checked.
                me.Friends.Add(bob.UserId);
                Assert.True(ProfileHandlers.CanSeeRecords(me, bob));
            }
        }
    }

    [Fact]
    public void Job33_VipLevelProgressAndPrivileges()
    {
        using (Player p = new Player())
        {
            OpenProfile(p);
            p.Click(Info + "ToggleVip");
            string page = Info + "VIPPage/vipContent/pagePrefabParent/";
            // The VIP page builds six tier pages; the tip and levels are read only once all six
            // are there.
            p.WaitFor(() => Shows(p, Info + "VIPPage/vipTop/tipText") && p.Find(page).transform.childCount == 6);
            Assert.False(Shows(p, Info + "InfoPage"));
            Assert.Equal("VIP", p.Text(Info + "VIPPage/vipTop/currentVipLevel"));
            // A new account shows the bare "VIP" level, and the tip is formatted with 6 and 1.
            Assert.Equal(string.Format(Say("350300003"), 6, 1), p.Text(Info + "VIPPage/vipTop/tipText"));
            // Child 1 is the VIP1 page; its description is three numbered lines, each privilege
            // text formatted with 5 and ended by a newline.
            Transform second = p.Find(page).transform.GetChild(1);
            Assert.Equal("VIP1", second.Find("vipLevelText").GetComponent<Text>().text);
            Assert.Equal("1." + string.Format(Say("350300008"), 5) + "\n2." + string.Format(Say("350300010"), 5) + "\n3." + string.Format(Say("350300013"), 5) + "\n",
                second.Find("descripeText").GetComponent<Text>().text);
        }
    }

    [Fact]
    public void Job34_VipGiftIsClaimedOnce()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            ulong gold;
            // Gold is read before claiming so the gift of 100 can be checked as a difference.
            lock (p.State) gold = me.Gold;
            p.Click(Info + "ToggleVip");
            string first = Info + "VIPPage/vipContent/pagePrefabParent/pagePrefab(Clone)/";
            p.WaitFor(() => Shows(p, first + "receiveBtn"));
            p.Click(first + "receiveBtn");
            p.WaitFor(() => Shows(p, first + "ShowGiftPanl") && Shows(p, first + "giftPrefabParent/giftPrefab(Clone)"));
            // The gift prefab's third child holds the amount, 100 for the first tier.
            Assert.Equal("100", p.Find(first + "giftPrefabParent/giftPrefab(Clone)").transform.GetChild(2).GetComponent<Text>().text);
            // Only the claimed tier's page shows its gifts.
            Assert.False(p.Find(Info + "VIPPage/vipContent/pagePrefabParent").transform.GetChild(1).Find("ShowGiftPanl").gameObject.activeSelf);
            lock (p.State)
            {
                Assert.Equal(gold + 100, me.Gold);
                // The claimed tier number, 0, is recorded on the server so it cannot be claimed
                // again.
                Assert.Contains(0, me.VipGifts);
            }
            // The main page's gold count shows the new sum too.
            p.WaitFor(() => p.Text(Main + "goldNumTxt") == (gold + 100).ToString());
            p.Click(first + "showGiftConfirmBtn");
            // After confirming, the page swaps the receive button for a received label.
            p.WaitFor(() => Shows(p, first + "receivedSuccessBtn") && p.Text(first + "receivedSuccessBtn/Text") == Say("250200010"));
            Assert.False(Shows(p, first + "receiveBtn"));
        }
    }

    [Fact]
    public void VipGiftAboveTheLevelOrTakenTwiceIsRefused()
    {
        using (Player p = new Player())
        {
            User me = OpenProfile(p);
            p.Click(Info + "ToggleVip");
            string second = Info + "VIPPage/vipContent/pagePrefabParent/";
            p.WaitFor(() => p.Find(second).transform.childCount == 6);
            Transform lv1 = p.Find(second).transform.GetChild(1);
            // VIP1 is above a new account's level, so its receive button is hidden and a different
            // label shows.
            Assert.False(lv1.Find("receiveBtn").gameObject.activeSelf);
            Assert.Equal(Say("450100052"), lv1.Find("receivedSuccessBtn").GetComponentInChildren<Text>().text);

            ulong gold;
            lock (p.State) gold = me.Gold;
            // The requests go straight to the server: tier 1 above the level, then tier 0 twice.
            foreach (int lv in new[] { 1, 0, 0 })
            {
                MessageProcessor.SendMessage(new Msg_C2S { protoId = ProtoId.GET_VIP_GIFTS_C2S, getVipGifts_C2S = new GetVipGifts_C2S { lv = lv } });
            }
            p.WaitFor(() => { lock (p.State) return me.VipGifts.Contains(0); });
            // The extra half second lets the later requests be handled before the checks, so a
            // second grant or a tier 1 grant would show up.
            p.Wait(0.5f);
            lock (p.State)
            {
                // Only one grant of 100 is expected in all.
                Assert.Equal(gold + 100, me.Gold);
                Assert.DoesNotContain(1, me.VipGifts);
            }
        }
    }

    [Fact]
    public void Job35_RechargeOpensTheStoreOnDiamonds()
    {
        using (Player p = new Player())
        {
            OpenProfile(p);
            p.Click(Info + "ToggleVip");
            p.WaitFor(() => Shows(p, Info + "VIPPage/vipTop/payBtn"));
            p.Click(Info + "VIPPage/vipTop/payBtn");
            p.WaitFor(() => NodeManager.GetNode<StoreNode>() != null);
            // The recharge button opens the store on its diamond package list.
            Assert.Equal(BaseType.DIAMOND_PACKAGE_TYPE, NodeManager.GetNode<StoreNode>()._baseType);
        }
    }

    /// <summary>Closes the game and starts it again (the server keeps running), and logs in.</summary>
    static void Restart(Player p)
    {
        // The host is reset and the user model cleared, so the restarted game must load the user's
        // settings from the server again.
        UnityEngine.StandIn.Host.Reset();
        UserInfoModel.Instance = null;
        new GameObject("StartGame").AddComponent<StartGame>();
        // A restart can land on the login page or go straight to the main page, so it logs in only
        // when the login page shows.
        p.WaitFor(() => PageManager.Instance.CurrentPage is LoginPage || PageManager.Instance.CurrentPage is MainPage);
        if (PageManager.Instance.CurrentPage is LoginPage) p.LoginAsVisitor();
    }

    [Fact]
    public void Job36_TrainingProgrammeAndReminderComeBackFromTheServer()
    {
        using (Player p = new Player())
        {
            OpenSettings(p);
            User me = p.Me;
            string program = Settings + "TrainingProgram/", reminder = Settings + "TrainingReminder/";
            p.Click(Settings + "trainingProgramBtn");
            p.WaitFor(() => Shows(p, program + "OptionNode/2"));
            // Program options 2 and 4 are stored on the server as 3 and 5, one above their node
            // names.
            p.Click(program + "OptionNode/2");
            p.Click(program + "OptionNode/4");
            p.Click(program + "btnConfirm");
            p.WaitFor(() => { lock (p.State) return me.TrainingProgram.Count == 2; });
            lock (p.State) Assert.Equal(new List<int> { 3, 5 }, me.TrainingProgram);
            Assert.False(Shows(p, program));

            p.Click(Settings + "trainingReminderBtn");
            p.WaitFor(() => Shows(p, reminder + "OptionNode/6"));
            p.Click(reminder + "OptionNode/6");
            p.Click(reminder + "Hour");
            // Hour item 7 and minute item 30 are stored together as the text "7:30", and the
            // switch turns the reminder on.
            p.Click(reminder + "Hour/DropdownList/Item7");
            p.Click(reminder + "Minute");
            p.Click(reminder + "Minute/DropdownList/Item30");
            p.Click(reminder + "Switch");
            p.Click(reminder + "btnConfirm");
            p.WaitFor(() => { lock (p.State) return me.TrainingReminderTime == "7:30"; });
            lock (p.State)
            {
                Assert.Equal(new List<int> { 6 }, me.TrainingReminderDays);
                Assert.True(me.TrainingReminder);
            }

            Restart(p);
            p.Click(Main + "btnSetting");
            // The wait holds until the reloaded model has the reminder time, so the panels opened
            // next start from the server's values.
            p.WaitFor(() => Shows(p, Settings + "trainingProgramBtn") && UserInfoModel.Instance.trainingReminderTime == "7:30");
            p.Click(Settings + "trainingProgramBtn");
            p.Click(Settings + "trainingReminderBtn");
            p.WaitFor(() => Shows(p, program + "OptionNode/2") && Shows(p, reminder + "Hour"));
            // After the reload the program toggle named 3 is on and the one named 2 is off, and
            // reminder day 6 is off, which is how the panels show the stored values.
            Assert.False(p.Find(program + "OptionNode/2").GetComponent<Toggle>().isOn);
            Assert.True(p.Find(program + "OptionNode/3").GetComponent<Toggle>().isOn);
            Assert.False(p.Find(reminder + "OptionNode/6").GetComponent<Toggle>().isOn);
            Assert.Equal("7", p.Text(reminder + "Hour/Label"));
            Assert.True(p.Find(reminder + "Switch").GetComponent<Toggle>().isOn);
        }
    }

    /// <summary>Logs in and opens the settings node.</summary>
    static void OpenSettings(Player p)
    {
        p.LoginAsVisitor();
        p.Click(Main + "btnSetting");
        // The settings node counts as open once its voice button shows.
        p.WaitFor(() => Shows(p, Settings + "voice"));
    }

    [Fact]
    public void Job37_MusicAndSoundSwitchOffAndOn()
    {
        using (Player p = new Player())
        {
            OpenSettings(p);
            Assert.False(Shows(p, Settings + "voiceWindow"));
            p.Click(Settings + "voice");
            p.WaitFor(() => Shows(p, Settings + "voiceWindow/musicOpenOrCloseTxt"));
            Assert.Equal(Say("450600003"), p.Text(Settings + "voiceWindow/musicOpenOrCloseTxt"));
            p.Click(Settings + "voiceWindow/musicBtn");
            // One click mutes music and its label changes; two clicks on sound leave it unmuted.
            Assert.True(AudioManager.Instance.GetMusicMute());
            Assert.Equal(Say("450600006"), p.Text(Settings + "voiceWindow/musicOpenOrCloseTxt"));
            p.Click(Settings + "voiceWindow/soundBtn");
            p.Click(Settings + "voiceWindow/soundBtn");
            Assert.False(AudioManager.Instance.GetSoundMute());
            Assert.Equal(Say("450600003"), p.Text(Settings + "voiceWindow/soundOpenOrCloseTxt"));
            p.Click(Settings + "voiceWindow/backBtn");
            // The back button hides the voice window but keeps the settings node.
            p.WaitFor(() => !Shows(p, Settings + "voiceWindow"));
        }
    }

    [Fact]
    public void Job38And39_BrainScienceAndAboutUsOpenAndClose()
    {
        using (Player p = new Player())
        {
            OpenSettings(p);
            p.Click(Settings + "brainScience");
            p.WaitFor(() => Shows(p, Settings + "brainScienceWindow/backBtn"));
            // One item per ability of the table, with its name and description.
            Transform items = p.Find(Settings + "brainScienceWindow/btainScienceItemParent").transform;
            // The items come from the same bundled table, so the count and the first item's name
            // and description are compared with it.
            LitJson.JsonData table = BundleManager.Instance.GetJsonData("SetBrainScienceConfig", "Common");
            Assert.Equal(table.Count, items.childCount);
            Assert.Equal(Say(table[0]["AbilityName"].ToString()), items.GetChild(0).Find("AbilityName").GetComponent<Text>().text);
            Assert.Equal(Say(table[0]["Describe"].ToString()), items.GetChild(0).Find("Describe").GetComponent<Text>().text);
            p.Click(Settings + "brainScienceWindow/backBtn");
            p.WaitFor(() => !Shows(p, Settings + "brainScienceWindow"));
            p.Click(Settings + "aboutUs");
            p.WaitFor(() => Shows(p, Settings + "aboutUsWindow/aboutUsBackBtn"));
            p.Click(Settings + "aboutUsWindow/aboutUsBackBtn");
            p.WaitFor(() => !Shows(p, Settings + "aboutUsWindow"));
            // The settings node stays open after both windows close.
            Assert.True(Shows(p, Settings + "voice"));
        }
    }

    [Fact]
    public void Job40_FeedbackReachesTheServer()
    {
        using (Player p = new Player())
        {
            OpenSettings(p);
            User me = p.Me;
            string window = Settings + "feedBackWindow/";
            p.Click(Settings + "feedBack");
            p.WaitFor(() => Shows(p, window + "confirmBtn"));
            p.Type(window + "options", "按钮太小了，希望改大一点");
            p.Type(window + "contact", "amy@example.com");
            p.Click(window + "confirmBtn");
            p.WaitFor(() => TipShows(p, Say("450600018")));
            lock (p.State)
            {
                // Exactly one feedback is stored, holding the content, the contact and the
                // sender's user id.
                Assert.Single(p.State.Feedbacks);
                Assert.Equal("按钮太小了，希望改大一点", p.State.Feedbacks[0].feedbackContent);
                Assert.Equal("amy@example.com", p.State.Feedbacks[0].contactInfo);
                Assert.Equal(me.UserId, p.State.Feedbacks[0].userId);
            }
            // The window closes after the success tip.
            p.WaitFor(() => !Shows(p, Settings + "feedBackWindow"));
        }
    }

    [Fact]
    public void ShortEmptyContactOrIllicitFeedbackIsStopped()
    {
        using (Player p = new Player())
        {
            OpenSettings(p);
            string window = Settings + "feedBackWindow/";
            p.Click(Settings + "feedBack");
            p.WaitFor(() => Shows(p, window + "confirmBtn"));
            p.Type(window + "options", "太小");
            p.Type(window + "contact", "amy@example.com");
            p.Click(window + "confirmBtn");
            // Content this short is stopped on the client with a tip, asserted at once.
            Assert.True(TipShows(p, Say("450600024")));
            p.Type(window + "options", "按钮太小了，希望改大一点");
            p.Type(window + "contact", "");
            p.Click(window + "confirmBtn");
            // An empty contact is stopped with its own tip.
            Assert.True(TipShows(p, Say("450600026")));
            p.Type(window + "options", "管理员的按钮太小了");
            p.Type(window + "contact", "amy@example.com");
            p.Click(window + "confirmBtn");
            // Refused words give no tip to check, so the test waits briefly and then checks that
            // nothing reached the server and the window is still open.
            p.Wait(0.5f);
            lock (p.State) Assert.Empty(p.State.Feedbacks);
            Assert.True(Shows(p, window + "confirmBtn"));
        }
    }
}
