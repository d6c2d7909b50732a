/*
 * Drives a logged-in player through the client's main page and checks two things: what the UI
 * shows, and what the server side keeps in the player's User record. Each test logs in as a
 * visitor, clicks scene paths and waits for a UI or server condition. It then asserts on UI text
 * and on the record. Every read or write of p.State or its users is done under lock on p.State,
 * the object the server side shares. Tests that change the record before the client loads it call
 * Restart, so the new values reach the next start.
 */
using System;
using GameServer;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

/// <summary>Main page and daily activities (jobs 15-23 of the job list).</summary>
public class MainPageTests
{
    /// <summary>
    /// Scene paths are joined by plain string concatenation, so each segment must match the node
    /// names exactly as they are spelled in the scene, including the trailing slash.
    /// </summary>
    const string Main = Player.Page + "MainPage/";
    const string Sign = Main + "SingInOnWeekNode/";
    const string Power = Main + "PhysicalPowerNode/";
    const string Tips = "Canvas/TipManager/";

    /// <summary>
    /// Expected texts are looked up through the same multilingual table the client uses, so the
    /// asserts compare against what the client shows for that id rather than a fixed string.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    /// <summary>
    /// Unity's bool conversion of a GameObject is false both for null and for a destroyed object. A
    /// missing or destroyed node therefore counts as not shown instead of throwing.
    /// activeInHierarchy also requires every parent to be active.
    /// </summary>
    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        return go && go.activeInHierarchy;
    }

    static bool TipShows(Player p, string tip, string text)
    {
        // The && short-circuits, so the text is only read once the tip node is known to be shown.
        return Shows(p, Tips + tip) && p.Text(Tips + tip + "/Text") == text;
    }

    /// <summary>Closes the game and starts it again on the same device and server; the saved token logs in.</summary>
    static void Restart(Player p)
    {
        // Host.Reset clears the running client, and adding a new StartGame component starts it
        // again. The wait ends only once the main page is current, so callers can click on it
        // right away.
        Host.Reset();
        new GameObject("StartGame").AddComponent<StartGame>();
        p.WaitFor(() => PageManager.Instance.CurrentPage is MainPage);
    }

    /// <summary>Logs in and opens the power node on the tab the main page picks.</summary>
    static void OpenPower(Player p)
    {
        // Waits until the node is active, so that clicks on its children that follow do not race
        // its opening.
        p.Click(Main + "btnPower");
        p.WaitFor(() => Shows(p, Power));
    }

    [Fact]
    public void Job15_MainPageShowsTheServersStatus()
    {
        // The using block disposes the player when the test ends, including when an assert fails.
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            Assert.Equal(me.Gold.ToString(), p.Text(Main + "goldNumTxt"));
            Assert.Equal(me.Diamond.ToString(), p.Text(Main + "diamondNumTxt"));
            // Power is shown as current over limit, for example "100/100" for a full player.
            Assert.Equal(me.Power + "/" + me.PowerUpLimit, p.Text(Main + "powerNumTxt"));
            Assert.Equal(me.Nick, p.Text(Main + me.UserId + "/NickName"));
            Assert.True(Shows(p, Main + "powerMarkIcon"));
            Assert.True(Shows(p, Main + "btnSign"));
            Assert.False(Shows(p, Main + "newFriendMessageTip"));

            // The server's record changes; the player's next profile look brings the new values.
            lock (p.State)
            {
                // Only the server record changes here. The main page keeps its old numbers until
                // the head click below makes the client fetch the profile again.
                me.Gold = 4321;
                me.Diamond = 77;
                me.AppellationLevel = 3;
            }
            p.Click(Main + "btnHead");
            p.WaitFor(() => p.Text(Main + "goldNumTxt") == "4321");
            Assert.Equal("77", p.Text(Main + "diamondNumTxt"));
            // The title text ends with the formatted level string, so EndsWith checks the level 3
            // part without depending on what comes before it.
            Assert.EndsWith(string.Format(Say("250200001"), 3), p.Text(Main + "currentName"));

            // Nodes opened from the main page are tracked on the server.
            p.Click(Main + "btnSetting");
            // The lock sits inside the lambda because WaitFor polls it repeatedly while the server
            // side may be adding to PageViews.
            p.WaitFor(() => { lock (p.State) return me.PageViews.Contains(typeof(SettingNode).ToString()); });
        }
    }

    [Fact]
    public void Job16_SevenDaySignInClaimsTodayOnce()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            // Gold is captured before the claim so that the reward can be checked as gold + 200.
            ulong gold = me.Gold;
            p.Click(Main + "btnSign");
            // The seventh day's label is the last one to be filled, so seeing it means the week's
            // entries are built before they are checked.
            p.WaitFor(() => p.Text(Sign + "days/7/DayNumText") == "七");
            Assert.Equal("一", p.Text(Sign + "days/1/DayNumText"));
            Assert.Equal("200", p.Text(Sign + "days/1/awardCount"));
            // A new visitor has signed no days yet, so only day one is highlighted.
            Assert.True(Shows(p, Sign + "days/1/hightLightImg"));
            Assert.False(Shows(p, Sign + "days/2/hightLightImg"));
            Assert.True(Shows(p, Sign + "receivedBtn"));
            Assert.False(Shows(p, Sign + "receivedWindow"));

            p.Click(Sign + "receivedBtn");
            p.WaitFor(() => Shows(p, Sign + "todayWin") && Shows(p, Sign + "days/1/receivedImg"));
            Assert.True(Shows(p, Sign + "receivedWindow"));
            Assert.Equal("金币", p.Text(Sign + "todayMParent/awardItemPfbMid(Clone)/3"));
            Assert.Equal("200", p.Text(Sign + "todayMParent/awardItemPfbMid(Clone)/2"));
            Assert.False(Shows(p, Sign + "receivedBtn"));
            Assert.True(Shows(p, Sign + "hasReceivedBtn"));
            // The main page's gold text updates only after the reply arrives, so the test waits
            // for it before checking the record.
            p.WaitFor(() => p.Text(Main + "goldNumTxt") == (gold + 200).ToString());
            lock (p.State)
            {
                Assert.Equal(gold + 200, me.Gold);
                Assert.Equal(1, me.SignDays);
                // SignDay becomes today, which is what makes a second claim on the same day
                // refused.
                Assert.Equal(DateTime.Today, me.SignDay);
            }

            // Day one has no extra reward: closing today's window ends the reward windows.
            p.Click(Sign + "closeTodayBtn");
            // On day one, closing today's window leaves no reward window open, because there is no
            // extra window to follow.
            Assert.False(Shows(p, Sign + "receivedWindow"));
            Assert.True(Shows(p, Sign + "todayTips"));
        }
    }

    [Fact]
    public void SevenDaySignIn_ASecondClaimTheSameDayIsRefusedAndTheSeventhDayGivesTheExtraReward()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            ulong gold = me.Gold;
            p.Click(Main + "btnSign");
            p.WaitFor(() => Shows(p, Sign + "days/1/hightLightImg"));

            // A quick double tap sends the claim twice; only the first counts.
            Host.Click(Sign + "receivedBtn");
            Host.Click(Sign + "receivedBtn");
            p.WaitFor(() => Shows(p, Sign + "hasReceivedBtn"));
            // Nothing appears when a second claim is refused, so a fixed wait gives any second
            // reply time to land before the counts are checked.
            p.Wait(0.3f);
            lock (p.State)
            {
                Assert.Equal(1, me.SignDays);
                Assert.Equal(gold + 200, me.Gold);
            }

            // Six days signed before today: today is the seventh, with the week's extra reward.
            lock (p.State)
            {
                // Six signed days and a last sign-in yesterday make today day seven. Restart is
                // needed because the client reads the sign-in state when it loads.
                me.SignDays = 6;
                me.SignDay = DateTime.Today.AddDays(-1);
            }
            Restart(p);
            p.Click(Main + "btnSign");
            p.WaitFor(() => Shows(p, Sign + "days/7/hightLightImg") && Shows(p, Sign + "receivedBtn"));
            // Day six shows as received, because the six earlier days count as signed.
            Assert.True(Shows(p, Sign + "days/6/receivedImg"));
            p.Click(Sign + "receivedBtn");
            p.WaitFor(() => Shows(p, Sign + "todayWin"));
            p.Click(Sign + "closeTodayBtn");
            // Unlike day one, closing today's window on day seven opens the extra reward window.
            Assert.True(Shows(p, Sign + "extraWin"));
            Assert.Equal("徽章", p.Text(Sign + "extraMParent/awardItemPfbMid(Clone)/3"));
            // The badge count is read from the client's user model, so this checks that the extra
            // reward reached the client as well as the server.
            p.WaitFor(() => UserInfoModel.Instance.badgeNum == 1);
            lock (p.State) Assert.Equal(7, me.SignDays);

            // The next day starts a new week.
            lock (p.State) me.SignDay = DateTime.Today.AddDays(-1);
            // After seven signed days and a last sign-in yesterday, the week starts over. Day one
            // is highlighted and day seven no longer shows as received.
            Restart(p);
            p.Click(Main + "btnSign");
            p.WaitFor(() => Shows(p, Sign + "days/1/hightLightImg") && Shows(p, Sign + "receivedBtn"));
            Assert.False(Shows(p, Sign + "days/7/receivedImg"));
        }
    }

    [Fact]
    public void Job17_WelcomeNodeOnTheDaysFirstStartOnly()
    {
        using (Player p = new Player())
        {
            // A new player's first start plays the guide; the welcome waits for a start with no guide pending.
            p.LoginAsVisitor();
            lock (p.State)
            {
                // GuideFinished keeps the guide from blocking the welcome. A StartDay of yesterday
                // makes the restart the first start of today.
                p.Me.GuideFinished = true;
                p.Me.StartDay = DateTime.Today.AddDays(-1);
            }
            Restart(p);
            p.WaitFor(() => Shows(p, Main + "WelcomeNode"));
            // The server moves StartDay to today, and that is what suppresses the welcome on the
            // next start.
            lock (p.State) Assert.Equal(DateTime.Today, p.Me.StartDay);
            p.Click(Main + "WelcomeNode/btnClose");
            Assert.False(Shows(p, Main + "WelcomeNode"));

            // Started again the same day: no welcome.
            Restart(p);
            // No event marks that the welcome did not appear, so the test waits a fixed time and
            // then checks that it is absent.
            p.Wait(0.3f);
            Assert.False(Shows(p, Main + "WelcomeNode"));
        }
    }

    [Fact]
    public void Job18_FreeDailyPowerAsksBeforePassingTheCapAndIsClaimedOnce()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            OpenPower(p);
            Assert.True(Shows(p, Power + "receivedFreePower"));
            // The free claim gives 30 power. A new visitor already has 100 of a 100 cap, so
            // claiming would pass the cap, and the server asks first.
            Assert.Equal(string.Format(Say("450700005"), 30), p.Text(Power + "receivedFreePower/receivedTipTxt"));

            // Full power: the server asks first; cancelling changes nothing.
            p.Click(Power + "receivedFreePower/freeReceivedBtn");
            p.WaitFor(() => TipShows(p, "ChooseTip", Say("450700011")));
            p.Click(Tips + "ChooseTip/BtnCancel");
            p.Wait(0.3f);
            lock (p.State)
            {
                Assert.Equal(100, me.Power);
                // Cancelling leaves FreePowerDay not set to today, so the free claim is still
                // available for the second try below.
                Assert.NotEqual(DateTime.Today, me.FreePowerDay);
            }

            OpenPower(p);
            p.Click(Power + "receivedFreePower/freeReceivedBtn");
            p.WaitFor(() => TipShows(p, "ChooseTip", Say("450700011")));
            p.Click(Tips + "ChooseTip/BtnSure");
            // 100 + 30 = 130 on a cap of 100. Once confirmed, the claim may pass the cap.
            p.WaitFor(() => p.Text(Main + "powerNumTxt") == "130/100");
            Assert.True(TipShows(p, "SimpleTip", Say("450700013")));
            // The power mark icon hides once today's free power has been claimed.
            Assert.False(Shows(p, Main + "powerMarkIcon"));
            lock (p.State)
            {
                Assert.Equal(130, me.Power);
                Assert.Equal(DateTime.Today, me.FreePowerDay);
            }
        }
    }

    [Fact]
    public void FreePower_UnderTheCapNoQuestionAndASecondClaimIsRefused()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            // Starting from 50 gives 50 + 30 = 80, which stays under the cap of 100, so no
            // ChooseTip is raised.
            lock (p.State) me.Power = 50;
            OpenPower(p);
            p.Click(Power + "receivedFreePower/freeReceivedBtn");
            p.WaitFor(() => p.Text(Main + "powerNumTxt") == "80/100");
            Assert.False(Shows(p, Tips + "ChooseTip"));

            // Sends the claim again directly from the node, bypassing the button. The server
            // refuses it, so both power and the UI stay at 80.
            p.Find(Power).GetComponent<PhysicalPowerNode>().SendMessageReceiveFreePower();
            p.Wait(0.3f);
            lock (p.State) Assert.Equal(80, me.Power);
            Assert.Equal("80/100", p.Text(Main + "powerNumTxt"));
        }
    }

    [Fact]
    public void Job16_SignInStaysOpenAfterFreePowerIsClaimed()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            lock (p.State) p.Me.Power = 50;
            OpenPower(p);
            p.Click(Power + "receivedFreePower/freeReceivedBtn");
            // Waits for the icon to hide as well, then pauses, so that any UI change following the
            // claim has happened before the sign-in button is checked.
            p.WaitFor(() => p.Text(Main + "powerNumTxt") == "80/100" && !Shows(p, Main + "powerMarkIcon"));
            p.Wait(0.3f);
            Assert.True(Shows(p, Main + "btnSign"));
            p.Click(Main + "btnSign");
            p.WaitFor(() => Shows(p, Sign + "receivedBtn"));
        }
    }

    [Fact]
    public void Job19_PowerExchangedForDiamondsAtTheServersPrice()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            lock (p.State)
            {
                // Setting FreePowerDay to today marks the free power as taken. The restart loads
                // that state, so the exchange is what gets tested.
                me.FreePowerDay = DateTime.Today;
                me.Power = 40;
            }
            Restart(p);
            OpenPower(p);
            // The first exchange of the day costs 20 diamonds for 50 power. 40 + 50 = 90 stays
            // under the cap, so only the price is asked.
            p.WaitFor(() => p.Text(Power + "powerExchenge/costItemCoutn") == "20");
            Assert.Equal("50", p.Text(Power + "powerExchenge/powerCount"));
            Assert.Equal("icon_diamond", p.Find(Power + "powerExchenge/costItemIcon").GetComponent<Image>().sprite.name);
            Assert.Equal(string.Format(Say("450700007"), 40, 100), p.Text(Power + "powerExchenge/exchangeTipTxt"));

            p.Click(Power + "powerExchenge/exchangePowerBtn");
            p.WaitFor(() => TipShows(p, "ChooseTip", string.Format(Say("450700010"), 20, "钻石", 50)));
            p.Click(Tips + "ChooseTip/BtnSure");
            p.WaitFor(() => p.Text(Main + "powerNumTxt") == "90/100");
            Assert.True(TipShows(p, "SimpleTip", Say("450700012")));
            // The visitor starts with 100 diamonds: 100 - 20 = 80.
            p.WaitFor(() => p.Text(Main + "diamondNumTxt") == "80");
            lock (p.State)
            {
                Assert.Equal(80UL, me.Diamond);
                Assert.Equal(1, me.ExchangeTimes);
            }
        }
    }

    [Fact]
    public void PowerExchange_PriceDoublesAsksBeforeTheCapRefusedWhenShortOrUsedUp()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            User me = p.Me;
            lock (p.State)
            {
                me.FreePowerDay = DateTime.Today;
                me.Power = 60;
                me.ExchangeDay = DateTime.Today;
                // One exchange is already done today, so the next one is the second, and its price
                // doubles from 20 to 40.
                me.ExchangeTimes = 1;
            }
            Restart(p);

            // The second exchange costs 40 and would pass the cap: asked, then done.
            OpenPower(p);
            p.WaitFor(() => p.Text(Power + "powerExchenge/costItemCoutn") == "40");
            p.Click(Power + "powerExchenge/exchangePowerBtn");
            p.WaitFor(() => Shows(p, Tips + "ChooseTip"));
            p.Click(Tips + "ChooseTip/BtnSure");
            // 60 + 50 = 110 would pass the cap of 100, so a second ChooseTip asks about the cap
            // after the price has been confirmed.
            p.WaitFor(() => TipShows(p, "ChooseTip", Say("450700011")));
            p.Click(Tips + "ChooseTip/BtnSure");
            p.WaitFor(() => p.Text(Main + "powerNumTxt") == "110/100");
            // 100 - 40 = 60 diamonds are left after the second exchange.
            lock (p.State) Assert.Equal(60UL, me.Diamond);

            // The third costs 80: short of diamonds, refused.
            OpenPower(p);
            // The third exchange costs 80, which is more than the 60 diamonds held. The server
            // refuses it, and both diamonds and power stay as they were.
            p.WaitFor(() => p.Text(Power + "powerExchenge/costItemCoutn") == "80");
            p.Click(Power + "powerExchenge/exchangePowerBtn");
            p.WaitFor(() => Shows(p, Tips + "ChooseTip"));
            p.Click(Tips + "ChooseTip/BtnSure");
            p.WaitFor(() => TipShows(p, "SimpleTip", Say("770105005")));
            lock (p.State)
            {
                Assert.Equal(60UL, me.Diamond);
                Assert.Equal(110, me.Power);
                // Raising diamonds to 1000 rules out shortage as the cause. An ExchangeTimes of 3
                // alone then marks the day's exchanges as used up.
                me.Diamond = 1000;
                me.ExchangeTimes = 3;
            }

            // Used up for the day: the done button and the alert.
            OpenPower(p);
            p.WaitFor(() => TipShows(p, "AlertTip", Say("450700016")));
            Assert.True(Shows(p, Power + "powerExchenge/doneExchangeBtn"));
            Assert.False(Shows(p, Power + "powerExchenge/exchangePowerBtn"));
        }
    }

    [Fact]
    public void Job20_NotOpenFeaturesShowTheirTip()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            foreach (string button in new[] { Main + "btnMission", Main + "btnMatch" })
            {
                // Closing any earlier SimpleTip makes sure that the tip checked next was raised by
                // this click. The check follows the click with no wait.
                TipManager.Instance.CloseTipByType(TipType.SimpleTip);
                p.Click(button);
                Assert.True(TipShows(p, "SimpleTip", Say("150100001")));
            }
            p.Click(Main + "btnRank");
            p.WaitFor(() => Shows(p, Main + "RankNode"));
            TipManager.Instance.CloseTipByType(TipType.SimpleTip);
            p.Click(Main + "RankNode/TabFriend");
            Assert.True(TipShows(p, "SimpleTip", Say("150100001")));
            p.Click(Main + "RankNode/btnClose");

            // The profile's diary tab and custom head.
            p.Click(Main + "btnHead");
            p.WaitFor(() => Shows(p, Main + "UserInfoNode/InfoPage/myDiaryTab"));
            TipManager.Instance.CloseTipByType(TipType.SimpleTip);
            p.Click(Main + "UserInfoNode/InfoPage/myDiaryTab");
            Assert.True(TipShows(p, "SimpleTip", Say("150100001")));
            p.Click(Main + "UserInfoNode/resetHeadBtn");
            TipManager.Instance.CloseTipByType(TipType.SimpleTip);
            p.Click(Main + "UserInfoNode/ResetHeadPanl/addBtn");
            Assert.True(TipShows(p, "SimpleTip", Say("150100001")));
        }
    }

    [Fact]
    public void Job21_NoticesScrollOnMainPage()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            const string item = Main + "NoticeNode/noticeGroup/noticeItemPf(Clone)";
            string announcement;
            // The announcement is read under the lock, and the first one is the notice the main
            // page plays after login.
            lock (p.State) announcement = p.State.Announcements[0];
            p.WaitFor(() => Shows(p, item) && p.Text(item) == announcement);
            Transform scrolled = p.Find(item).transform;
            float start = scrolled.localPosition.x;
            p.Wait(0.5f);
            // The x position falls over half a second, so the notice is moving left.
            Assert.True(scrolled.localPosition.x < start);

            // Another player sets a new best score.
            lock (p.State)
            {
                User rival = p.State.CreateUser("对手");
                // Pushes a new-best-score notice for the rival while the player's notice is
                // playing. The new notice is the second item with the same name, hence "[1]".
                MainHandlers.NoticeNewScore(p.State, rival, 2, 880);
            }
            // The game name comes from the client's GameManager for id "2", the same id that is
            // passed to the notice above.
            string expected = string.Format(Say("450600033"), "对手", GameManager.Instance.GetGameName("2"), 880);
            p.WaitFor(() => Shows(p, item + "[1]") && p.Text(item + "[1]") == expected);
        }
    }

    [Fact]
    public void Job21_NoticeCutOffByAPageChangeIsFollowedByNoticesThatScrollAndClose()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            const string item = Main + "NoticeNode/noticeGroup/noticeItemPf(Clone)";
            p.WaitFor(() => Shows(p, item));
            // Logging out while the notice scrolls destroys its node; the next login's notice plays on a new one.
            p.Click(Main + "btnSetting");
            p.WaitFor(() => Shows(p, Main + "SettingNode/setBtnsWindow/exit"));
            // Exiting asks for confirmation, so BtnSure is needed before the login page shows.
            p.Click(Main + "SettingNode/setBtnsWindow/exit");
            p.Click(Tips + "ChooseTip/BtnSure");
            p.WaitFor(() => PageManager.Instance.CurrentPage is LoginPage);
            p.LoginAsVisitor();
            p.WaitFor(() => Shows(p, item));
            Transform scrolled = p.Find(item).transform;
            float start = scrolled.localPosition.x;
            p.Wait(0.5f);
            Assert.True(scrolled.localPosition.x < start);
            // Waits up to 30 seconds for the notice node to close on its own once its notices have
            // played.
            p.WaitFor(() => NodeManager.GetNode<NoticeNode>() == null, 30);
        }
    }

    [Fact]
    public void Job22_RewardListPushShowsThePopupWithItemNamesAndIcons()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            const string node = Main + "CommonRewardNode/";
            // Waiting for the second item means the list is built. Item [0] holds the gold entry
            // and item [1] the diamond entry.
            p.WaitFor(() => Shows(p, node + "itemParent/itemPf(Clone)[1]"));
            Assert.Equal(Say("790400001"), p.Text(node + "titleTxt"));
            Assert.Equal("金币", p.Text(node + "itemParent/itemPf(Clone)[0]/propNameTxt"));
            Assert.Equal("×1000", p.Text(node + "itemParent/itemPf(Clone)[0]/numTxt"));
            Assert.Equal("icon_gold", p.Find(node + "itemParent/itemPf(Clone)[0]/propIcon").GetComponent<Image>().sprite.name);
            Assert.Equal("钻石", p.Text(node + "itemParent/itemPf(Clone)[1]/propNameTxt"));
            // The server records that the newcomer gift was shown, and this is what keeps it from
            // coming again after the restart below.
            lock (p.State) Assert.True(p.Me.NewcomerGiftShown);

            // The newcomer's gift comes once.
            Restart(p);
            // Nothing arrives to wait for when no popup comes, so the test pauses for a fixed time
            // and then checks that it is absent.
            p.Wait(0.3f);
            Assert.False(Shows(p, node));
        }
    }

    [Fact]
    public void Job23_ItemTooltipAndHelpButtonsShowTheirTexts()
    {
        using (Player p = new Player())
        {
            p.LoginAsVisitor();
            const string help = Main + "HelpTipsNode/";
            p.Click(Main + "btnStore");
            p.WaitFor(() => Shows(p, Main + "StoreNode"));
            p.Click(Main + "StoreNode/helpBtn");
            Assert.Equal(Say("450500003"), p.Text(help + "titleTxt"));
            Assert.Equal(Say("150400008"), p.Text(help + "contentTxt"));
            p.Click(help + "btnClose");
            Assert.False(Shows(p, help));

            // An item's tooltip.
            p.Click(Main + "StoreNode/ToggleGold");
            const string goods = Main + "StoreNode/GoldPage/ItemParent/ItemPrefab(Clone)[0]/_goodsSprite";
            p.WaitFor(() => Shows(p, goods));
            // The expected text is read from the item's TextTip component, so the check is that
            // clicking shows that same content in the common tip node.
            string tip = p.Find(goods).GetComponent<TextTip>().tipContent;
            Assert.False(string.IsNullOrEmpty(tip));
            p.Click(goods);
            Assert.Equal(tip, p.Text(Main + "CommonTextTipNode/content"));
            p.Click(Main + "StoreNode/btnClose");

            p.Click(Main + "btnRank");
            p.WaitFor(() => Shows(p, Main + "RankNode"));
            p.Click(Main + "RankNode/helpBtn");
            Assert.True(Shows(p, help));
            // The same help node is reused by every page, with content set by the button that
            // opened it. Each page's help button therefore checks its own text id.
            Assert.Equal(Say("300100002"), p.Text(help + "contentTxt"));
            p.Click(help + "btnClose");
            p.Click(Main + "RankNode/btnClose");

            p.Click(Main + "btnFriend");
            p.WaitFor(() => Shows(p, Main + "FriendNode"));
            p.Click(Main + "FriendNode/btnHelp");
            Assert.True(Shows(p, help));
            Assert.Equal(Say("601000037"), p.Text(help + "contentTxt"));
        }
    }
}
