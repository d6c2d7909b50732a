using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using protocol;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;
using static MiniGamePlay;

/// <summary>
/// Mini-games 8 to 12 (jobs 81-85), each played from a challenge to its settle, and the game rules a fault could break.
/// </summary>
[Collection("Host")]
public class MiniGames8to12Tests
{
    static int Score(Player p)
    {
        lock (p.State) return p.Me.Game.Score;
    }

    static int ErrorsLeft(Player p)
    {
        lock (p.State) return p.Me.Game.ErrorsLeft;
    }

    [Fact]
    public void Job81_Game8StrikeStrangersLetOwnBugsThrough()
    {
        using (Player p = new Player())
        {
            Start(p, 8, 9);
            Game8Page.Game8Page page = (Game8Page.Game8Page)PageManager.Instance.CurrentPage;
            Game8Page.Game8Pass pass = page.gamePass;
            Assert.Equal(2, pass.UseTrackList.Count);
            Game8Page.GPBullet bug = null;
            p.WaitFor(() => (bug = page.GetComponentsInChildren<Game8Page.GPBullet>().FirstOrDefault(b => b.IsAlive && b.IsMove)) != null);
            Game8Page.GPTrack own = pass.UseTrackList.First(t => t.TrackID == bug.TrackID);
            Game8Page.GPTrack other = pass.UseTrackList.First(t => t.TrackID != bug.TrackID);
            // Holding the other track's button strikes the stranger when it is in that track's attack zone.
            bug.transform.SetParent(pass.UseGenList[pass.UseTrackList.IndexOf(other)].transform, false);
            bug.transform.position = other.Attack.transform.position;
            int before = Reports(p);
            Host.Down(Path(other.Btn_Press.transform));
            WaitReport(p, before);
            Host.Up(Path(other.Btn_Press.transform));
            Assert.Equal(10, Score(p));
            Assert.Contains(page.GetComponentsInChildren<ResultTips>(), r => r.Text.text == "正确");
            // Striking a bug of the track's own colour is wrong.
            Game8Page.GPBullet mine = null;
            p.WaitFor(() => (mine = page.GetComponentsInChildren<Game8Page.GPBullet>().FirstOrDefault(b => b.IsAlive && b.IsMove && b.BoxCollider2D.enabled)) != null);
            own = pass.UseTrackList.First(t => t.TrackID == mine.TrackID);
            mine.transform.position = own.Attack.transform.position;
            Host.Down(Path(own.Btn_Press.transform));
            p.WaitFor(() => ErrorsLeft(p) < 5);
            Host.Up(Path(own.Btn_Press.transform));
            Assert.Contains(page.GetComponentsInChildren<ResultTips>(), r => r.Text.text == "错误");
            WaitSettle(p);
        }
    }

    [Fact]
    public void Job82_Game9ColourWordsYesOrNo()
    {
        using (Player p = new Player())
        {
            GameFlowTests.StartGame9(p, 6);
            GameFlowTests.WaitForPlay(p);
            // The dump shows the lower word's tint, as the player sees it.
            Color tint = p.Find(GameFlowTests.G9 + "GamePass/questions/DownTopic/ProplemTxt").GetComponent<Text>().color;
            Assert.Contains("ProplemTxt \"" + p.Text(GameFlowTests.G9 + "GamePass/questions/DownTopic/ProplemTxt") + "\"", Host.Dump());
            GameFlowTests.Answer(p, true);
            Assert.Equal(10, Score(p));
            GameFlowTests.Answer(p, false);
            Assert.Equal(4, ErrorsLeft(p));
            WaitSettle(p);
        }
    }

    [Fact]
    public void Game9YesIsRightExactlyWhenTheTintIsTheNamedColour()
    {
        using (Player p = new Player())
        {
            GameFlowTests.StartGame9(p, 20);
            GameFlowTests.WaitForPlay(p);
            // Answered by the colours the player sees, every answer is right, whether Yes or No.
            for (int i = 0; i < 6; i++)
            {
                bool yes = GameFlowTests.Matches(p);
                int before = Reports(p);
                p.Click(GameFlowTests.G9 + "GamePass/" + (yes ? "btn_Yse" : "btn_No"));
                WaitReport(p, before);
                p.Wait(0.1f);
            }
            lock (p.State)
            {
                Assert.Equal(6, p.Me.Game.Rights);
                Assert.Equal(5, p.Me.Game.ErrorsLeft);
                Assert.Equal(2, p.Me.Game.Round);
            }
        }
    }

    /// <summary>The lit targets of the round in the order they must be tapped.</summary>
    static List<Game10Item> TapOrder(Game10Page page)
    {
        return page.map.currentTargetItems.OrderBy(i => i.index).ToList();
    }

    [Fact]
    public void Job83_Game10TapTheLitCellsInOrder()
    {
        using (Player p = new Player())
        {
            Start(p, 10, 7);
            Game10Page page = (Game10Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            List<Game10Item> order = TapOrder(page);
            Assert.Equal(3, order.Count);
            Assert.True(order.TrueForAll(i => i.blue.activeSelf));
            int before = Reports(p);
            p.Click(Path(order[0].transform));
            WaitReport(p, before);
            Assert.Equal(10, Score(p));
            // Skipping the second target is wrong and ends the round.
            before = Reports(p);
            p.Click(Path(order[2].transform));
            WaitReport(p, before);
            Assert.Equal(4, ErrorsLeft(p));
            p.WaitFor(() => { lock (p.State) return p.Me.Game.Round == 2; });
            WaitSettle(p);
        }
    }

    [Fact]
    public void Game10RedRunsAreTappedInReverseOfTheirLighting()
    {
        using (Player p = new Player())
        {
            Start(p, 10, 30);
            Game10Page page = (Game10Page)PageManager.Instance.CurrentPage;
            p.WaitFor(() => page.isPlaying);
            foreach (Game10Item item in TapOrder(page)) p.Click(Path(item.transform));
            // Round 2: a blue run and a red run.
            p.WaitFor(() => page.currentIndex == -1 && page.isPlaying && page.game10DataModel.currentRound == 2, 15);
            List<Game10Item> lit = new List<Game10Item>(page.map.currentTargetItems);
            List<Game10Item> blue = lit.FindAll(i => i.targetOb == i.blue);
            List<Game10Item> red = lit.FindAll(i => i.targetOb == i.red);
            Assert.NotEmpty(blue);
            Assert.NotEmpty(red);
            List<int> redIndexes = red.ConvertAll(i => i.index);
            Assert.Equal(redIndexes.OrderByDescending(i => i), redIndexes);
            List<int> blueIndexes = blue.ConvertAll(i => i.index);
            Assert.Equal(blueIndexes.OrderBy(i => i), blueIndexes);
            int before = Reports(p);
            foreach (Game10Item item in TapOrder(page)) p.Click(Path(item.transform));
            p.WaitFor(() => { lock (p.State) return p.Me.Game.Round == 3; });
            lock (p.State)
            {
                Assert.Equal(5, p.Me.Game.ErrorsLeft);
                Assert.Equal(3 + lit.Count, p.Me.Game.Rights);
            }
        }
    }

    /// <summary>An item of the given kind shown in a slot, or null.</summary>
    static Game11Item Shown(Game11Page page, bool right)
    {
        return page.produceRegion.GetComponentsInChildren<Game11Item>().FirstOrDefault(i => (i.score > 0) == right);
    }

    [Fact]
    public void Job84_Game11TapTheRightItemsNotTheDecoys()
    {
        using (Player p = new Player())
        {
            Start(p, 11, 25);
            Game11Page page = (Game11Page)PageManager.Instance.CurrentPage;
            Game11Item item = null;
            p.WaitFor(() => (item = Shown(page, true)) != null);
            int before = Reports(p);
            p.Click(Path(item.transform));
            WaitReport(p, before);
            Assert.Equal(10, Score(p));
            // Decoys come at random: right items are tapped as they come (one left alone is missed, a mistake)
            // until a decoy shows.
            p.WaitFor(() =>
            {
                if ((item = Shown(page, false)) != null) return true;
                Game11Item right = Shown(page, true);
                if (right != null) Host.Click(Path(right.transform));
                return false;
            }, 22);
            Assert.Equal(5, ErrorsLeft(p));
            before = Reports(p);
            p.Click(Path(item.transform));
            WaitReport(p, before);
            Assert.Equal(4, ErrorsLeft(p));
            WaitSettle(p, 30);
        }
    }

    [Fact]
    public void Game11HelpLeavesAnItemAlreadyTappedToItsAnimation()
    {
        using (Player p = new Player())
        {
            Start(p, 11, 40);
            Game11Page page = (Game11Page)PageManager.Instance.CurrentPage;
            Game11Item item = null;
            // Decoys come at random, so the first right item may take a while.
            p.WaitFor(() => (item = Shown(page, true)) != null, 30);
            // Its right mark plays for a while (a hundred steps), as on a device.
            item.RightAnim.scaleList = Enumerable.Repeat(Vector3.one, 101).ToList();
            p.Click(Path(item.transform));
            int rights = page.gameModel.currentRoundContinueRightCount;
            // The right items the help resolves are still on the board when its reply has been handled.
            int resolved = -1;
            MessageEventPoolManager.AddMessageListener(page.gameObject, ProtoId.GAME_USE_HELP_S2C,
                m => resolved = page.produceRegion.GetComponentsInChildren<Game11Item>().Count(i => i != item && i.score > 0));
            p.Click(Path(page.GetComponentInChildren<GameSingleTop>().transform) + "/btn_Help");
            p.WaitFor(() => resolved >= 0);
            Assert.Equal(rights + resolved, page.gameModel.currentRoundContinueRightCount);
        }
    }

    [Fact]
    public void Job85_Game12ShootEachTargetFishOnce()
    {
        using (Player p = new Player())
        {
            Start(p, 12, 8);
            Game12Page.Game12Page page = (Game12Page.Game12Page)PageManager.Instance.CurrentPage;
            Game12Page.Game12Fish fish = null;
            p.WaitFor(() => (fish = page.GetComponentsInChildren<Game12Page.Game12Fish>().FirstOrDefault()) != null);
            Assert.Equal(2, page.GetComponentsInChildren<Game12Page.Game12Fish>().Length);
            Assert.Single(page.GetComponentsInChildren<Game12Page.Game12InterferonFish>());
            // The turret loads its first shot (CDTime 0.5 s).
            p.Wait(1);
            int before = Reports(p);
            p.Click(Path(fish.Pic.transform));
            WaitReport(p, before);
            Assert.True(fish.IsHit);
            Assert.Equal(10, Score(p));
            // The same fish again: a wasted shot, and the last one of the round.
            before = Reports(p);
            p.Wait(1);
            p.Click(Path(fish.Pic.transform));
            WaitReport(p, before);
            Assert.Equal(4, ErrorsLeft(p));
            p.WaitFor(() => { lock (p.State) return p.Me.Game.Round == 2; });
            p.WaitFor(() => page.GetComponentsInChildren<Game12Page.Game12Fish>().Length == 3);
            WaitSettle(p);
        }
    }
}
