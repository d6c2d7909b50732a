/*
 * Tests the ranking tabs and the share flow end to end. Each test seeds users and game records
 * directly in the server state under its lock, and gives one user this machine's device id so the
 * visitor login lands on that account. It then logs in, opens the rank node and reads the rows
 * back from the scene hierarchy. Helpers wait until a list has its expected row count with its
 * last row active, then turn each row into a "nick place" string so the order can be compared as
 * one array. Share tests hook message listeners and share callbacks before any click.
 */
using System.Collections.Generic;
using cn.sharesdk.unity3d;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Rankings and sharing jobs (50, 51, 52 and 55 of the job list), with other players made on the server.</summary>
public class RankTests
{
    const string Rank = Player.Page + "MainPage/RankNode/";
    const string Share = Player.Page + "MainPage/ShareNode/";

    /// <summary>
    /// Resolves a text id through MultilingualManager, so assertions compare against the displayed
    /// text rather than the raw id.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        // A Unity object's implicit bool is false when the object is missing or destroyed, so a
        // path that is not found counts as not shown instead of throwing.
        return go && go.activeInHierarchy;
    }

    /// <summary>Another player (or, with me, the account this machine's visitor login will use).</summary>
    static User Account(Player p, string nick, int brain, bool me = false)
    {
        // The server state is also used by the server side, so users are created and edited only
        // under its lock.
        lock (p.State)
        {
            User user = p.State.CreateUser(nick);
            user.Brain.brainValue = brain;
            // The device id makes this the account the visitor login uses and the one Player.Me
            // finds.
            if (me) user.MachineCode = SystemInfo.deviceUniqueIdentifier;
            return user;
        }
    }

    static void Played(Player p, User user, int gameId, int best)
    {
        lock (p.State)
        {
            GameRecord record = user.RecordOf(gameId);
            record.MaxScore = best;
            // MaxScore and a matching score entry are set together, so the record holds one game
            // with that best score.
            record.Scores.Add(new ScoreRecord { score = best });
        }
    }

    static string Row(Transform row, string part) { return row.Find(part).GetComponent<Text>().text; }

    static Transform WaitRows(Player p, string list, int count)
    {
        // Waiting for the last row to be active, not just for the child count, skips frames where
        // rows exist but are still inactive; count must be at least one, or GetChild(count - 1) is
        // out of range.
        p.WaitFor(() => p.Find(list) && p.Find(list).transform.childCount == count && p.Find(list).transform.GetChild(count - 1).gameObject.activeSelf);
        return p.Find(list).transform;
    }

    /// <summary>Nick and place of each row, as shown.</summary>
    static List<string> Shown(Transform rows)
    {
        List<string> shown = new List<string>();
        for (int i = 0; i < rows.childCount; i++)
        {
            Transform row = rows.GetChild(i);
            // The number sits under topRankNumImg or RankNumImg, whichever is active, and in both
            // cases the place text is that object's first child.
            Transform place = row.Find("topRankNumImg").gameObject.activeSelf ? row.Find("topRankNumImg") : row.Find("RankNumImg");
            shown.Add(Row(row, "nickName") + " " + place.GetChild(0).GetComponent<Text>().text);
        }
        return shown;
    }

    [Fact]
    public void Job50_WorldRankingsRankPlayersByTheBoardsValueWithTheOwnRow()
    {
        using (Player p = new Player())
        {
            User alice = Account(p, "Alice", 300);
            User bob = Account(p, "Bob", 200);
            User me = Account(p, "Me", 250, true);
            // Brain values give Alice 300, Me 250, Bob 200, while battle levels run the other way,
            // so tab 3 must show Bob, Me, Alice; this proves each tab ranks by its own value.
            lock (p.State) { bob.BattleLevel = 3; me.BattleLevel = 2; alice.BattleLevel = 1; }
            p.LoginAsVisitor();
            p.Click(Player.Page + "MainPage/btnRank");

            Transform brain = WaitRows(p, Rank + "1/targetPage/ItemParent", 3);
            Assert.Equal(new[] { "Alice 1", "Me 2", "Bob 3" }, Shown(brain));
            Assert.Equal("250", Row(brain.GetChild(1), "score"));
            // SelfItemParent repeats the player's own row with its place even when that row is
            // already on the page.
            Assert.Equal(new[] { "Me 2" }, Shown(p.Find(Rank + "1/targetPage/SelfItemParent").transform));

            p.Click(Rank + "3");
            Transform qualifying = WaitRows(p, Rank + "3/targetPage/ItemParent", 3);
            Assert.Equal(new[] { "Bob 1", "Me 2", "Alice 3" }, Shown(qualifying));
        }
    }

    [Fact]
    public void Job51_CategoryRankingsShowEachGamesTopThreeAndItsDetailPage()
    {
        using (Player p = new Player())
        {
            User me = Account(p, "Me", 0, true);
            // Game 2 gets four scores (90, 80 for me, 70, 60) and game 3 gets one; the category
            // card shows only the top three, while the detail list holds all four.
            Played(p, Account(p, "Alice", 0), 2, 90);
            Played(p, Account(p, "Bob", 0), 2, 70);
            Played(p, Account(p, "Carol", 0), 2, 60);
            Played(p, me, 2, 80);
            Played(p, Account(p, "Dan", 0), 3, 50);
            p.LoginAsVisitor();
            p.Click(Player.Page + "MainPage/btnRank");
            p.Click(Rank + "6");

            string games = Rank + "6/targetPage/classifyItemParent/";
            p.WaitFor(() => p.Find(games) && p.Find(games).transform.childCount > 1);
            Transform first = p.Find(games).transform.GetChild(0);
            Assert.Equal(Say("720100002"), Row(first, "classifyTypeName"));
            Assert.Equal(new[] { "Alice", "Me", "Bob" }, new[] { Row(first.Find("RankInfoItem1"), "nickName"), Row(first.Find("RankInfoItem2"), "nickName"), Row(first.Find("RankInfoItem3"), "nickName") });
            Assert.Equal("Dan", Row(p.Find(games).transform.GetChild(1).Find("RankInfoItem1"), "nickName"));

            // The card's child named 2 opens game 2's detail list, which appears under
            // pullDownParentParent/2.
            p.Click(games + "ClassifyItemPfb(Clone)/2");
            Transform detail = WaitRows(p, Rank + "6/targetPage/pullDownParentParent/2", 4);
            Assert.Equal(new[] { "Alice 1", "Me 2", "Bob 3", "Carol 4" }, Shown(detail));
            Assert.Equal(Say("720100002"), p.Text(Rank + "6/targetPage/pullDownWorkRnnkPage/TypeBtnName"));
            Assert.Equal(new[] { "Me 2" }, Shown(p.Find(Rank + "6/targetPage/pullDownWorkRnnkPage/SelfItemParent").transform));

            // The sign-up tab has one category per match of signupbattleconfig.
            p.Click(Rank + "5");
            p.WaitFor(() => p.Find(Rank + "5/targetPage/classifyItemParent").transform.childCount == 2);
            Assert.Equal(Say("790200020"), Row(p.Find(Rank + "5/targetPage/classifyItemParent").transform.GetChild(1), "classifyTypeName"));
        }
    }

    [Fact]
    public void Job52_SharingARankingFillsThePanelFromTheTopFiveAndOpensShareNode()
    {
        using (Player p = new Player())
        {
            // Six players with 100 to 600 and me with 50 put me seventh, so the panel's five rows
            // must read P6 down to P2 and the self row must show place 7.
            for (int i = 1; i <= 6; i++) Account(p, "P" + i, 100 * i);
            Account(p, "Me", 50, true);
            p.LoginAsVisitor();
            p.Click(Player.Page + "MainPage/btnRank");
            WaitRows(p, Rank + "1/targetPage/ItemParent", 7);
            p.Click(Rank + "shareBtn");
            p.WaitFor(() => NodeManager.GetNode<ShareNode>() != null);

            RankSharePanl panel = p.Find(Rank + "RankSharePanl").GetComponent<RankSharePanl>();
            // The panel is filled even though it stays inactive.
            Assert.False(panel.gameObject.activeSelf);
            for (int i = 0; i < 5; i++) Assert.Equal("P" + (6 - i), Row(panel.userInfoItems[i].transform, "nickName"));
            Assert.Equal("Me", Row(panel.UserInfoItemSelf.transform, "nickName"));
            Assert.Equal("7", panel.UserInfoItemSelf.transform.Find("RankNumImg").GetChild(0).GetComponent<Text>().text);
            Assert.True(Shows(p, Share + "shareImage"));
            // The screenshot was uploaded and the server keeps it.
            p.WaitFor(() => { lock (p.State) return p.State.SharePictures.Count == 1; });
        }
    }

    [Fact]
    public void Job55_ShareDialogReportsTheShareBothWaysAndSharesThroughShareSdk()
    {
        using (Player p = new Player())
        {
            Account(p, "Me", 10, true);
            p.LoginAsVisitor();
            List<ProtoId> replies = new List<ProtoId>();
            // Listeners are attached before any click so that the replies to both shares are
            // counted; the two callbacks replace those on the ShareManager instance.
            MessageEventPoolManager.AddMessageListener(ProtoId.SHARE_SUCCESS_S2C, m => replies.Add(m.protoId));
            List<WechatErrorCode> wechat = new List<WechatErrorCode>();
            ShareManager.Instance.shareWechatCallback = code => wechat.Add(code);
            List<QQErrorCode> qq = new List<QQErrorCode>();
            ShareManager.Instance.shareQQCallback = code => qq.Add(code);

            p.Click(Player.Page + "MainPage/btnRank");
            WaitRows(p, Rank + "1/targetPage/ItemParent", 1);
            p.Click(Rank + "shareBtn");
            p.WaitFor(() => Shows(p, Share + "btnWechatRound"));
            p.Click(Share + "btnWechatRound");
            p.WaitFor(() => replies.Count == 1 && wechat.Count == 1);
            // After the first share the share node is closed, so the second share needs shareBtn
            // clicked again.
            Assert.Null(NodeManager.GetNode<ShareNode>());

            p.Click(Rank + "shareBtn");
            p.WaitFor(() => Shows(p, Share + "btnQQ"));
            p.Click(Share + "btnQQ");
            p.WaitFor(() => replies.Count == 2 && qq.Count == 1);
            // The callback code is compared through a cast of ResponseState.Success, so both enums
            // must agree on that value.
            Assert.Equal((WechatErrorCode)ResponseState.Success, wechat[0]);
            // The server records each share as an index and the source button, 0 for the first
            // share and 1 for the second.
            lock (p.State) Assert.Equal(new[] { "0:shareBtnRankType", "1:shareBtnRankType" }, p.Me.Shares);
            lock (p.State) Assert.NotEmpty(p.State.SharePictures);
        }
    }

    [Fact]
    public void Rule_OwnRowIsPresentWhenThePlayerIsBeyondThePage()
    {
        using (Player p = new Player())
        {
            for (int i = 0; i < 21; i++) Account(p, "P" + i, 1000 + i);
            Account(p, "Me", 5, true);
            p.LoginAsVisitor();
            p.Click(Player.Page + "MainPage/btnRank");
            Transform rows = WaitRows(p, Rank + "1/targetPage/ItemParent", 20);
            Assert.Equal("P20 1", Shown(rows)[0]);
            Assert.DoesNotContain(Shown(rows), r => r.StartsWith("Me "));
            Assert.Equal(new[] { "Me 22" }, Shown(p.Find(Rank + "1/targetPage/SelfItemParent").transform));
            Assert.Equal("5", Row(p.Find(Rank + "1/targetPage/SelfItemParent").transform.GetChild(0), "score"));
        }
    }
}
