/*
 * Drives the client's store screens through a Player harness against the server and checks item
 * listings, diamond purchases, a real-money order that stays unpaid, and refused purchases.
 * OpenStore logs in and waits until the chosen tab holds two items. Buy clicks through an item's
 * pay panel. AssertBalances checks the player's model under its lock and then the store's three
 * counters. Each test builds its own Player in a using block and starts from 1000 gold, 100
 * diamonds and 0 badges.
 */
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>Store and payment jobs (41-43 of the job list).</summary>
public class StoreTests
{
    const string Store = Player.Page + "MainPage/StoreNode/";
    /// <summary>
    /// Both item paths end in a slash so that child names can be appended directly.
    /// </summary>
    const string GoldItem = Store + "GoldPage/ItemParent/ItemPrefab(Clone)/";
    const string GemItem = Store + "GemPage/ItemParent/ItemPrefab(Clone)/";

    /// <summary>
    /// Resolving expected text through the loaded language table keeps assertions independent of
    /// the wording.
    /// </summary>
    static string Say(string id) { return MultilingualManager.Instance.GetTextDescribeFromId(id); }

    static bool Shows(Player p, string path)
    {
        GameObject go = p.Find(path);
        // Unity's bool conversion is false for a null or destroyed object, so only a live object
        // that is active in the hierarchy counts.
        return go && go.activeInHierarchy;
    }

    /// <summary>Logs in and opens the store on the gold (btnGold) or diamond (btnGemstone) tab.</summary>
    static void OpenStore(Player p, string button, string page)
    {
        p.LoginAsVisitor();
        p.Click(Player.Page + "MainPage/" + button);
        // The store is filled from the server's reply, so the test waits until exactly two items
        // exist before anything reads them.
        p.WaitFor(() => p.Find(Store + page + "/ItemParent").transform.childCount == 2);
    }

    /// <summary>Opens the first item's pay panel, presses + (adds) times and confirms.</summary>
    static void Buy(Player p, string item, int adds, string payOption = null)
    {
        p.Click(item + "payBtn");
        // The panel opens at quantity 1 and each click adds one, so Buy(p, GoldItem, 2) buys 3.
        for (int i = 0; i < adds; i++) p.Click(item + "PayPanl/addBtn_Name");
        // With no option given, the default method is used, and Job42 shows that this pays in
        // diamonds.
        if (payOption != null) p.Click(item + "PayPanl/payTypeParent/" + payOption);
        p.Click(item + "PayPanl/confirmBtn");
    }

    static void AssertBalances(Player p, ulong gold, ulong diamond, ulong badge)
    {
        // Taking the lock reads all three values as one snapshot while other code may update
        // State.
        lock (p.State)
        {
            Assert.Equal(gold, p.Me.Gold);
            Assert.Equal(diamond, p.Me.Diamond);
            Assert.Equal(badge, p.Me.Badge);
        }
        // The displayed counters must agree with the model.
        Assert.Equal(gold.ToString(), p.Text(Store + "goldNumTxt"));
        Assert.Equal(diamond.ToString(), p.Text(Store + "gemNumTxt"));
        Assert.Equal(badge.ToString(), p.Text(Store + "medalNumTxt"));
    }

    [Fact]
    public void Job41_StoreListsTheServersItemsWithShopConfigNamesAndPrices()
    {
        using (Player p = new Player())
        {
            OpenStore(p, "btnGold", "GoldPage");
            Transform gold = p.Find(Store + "GoldPage/ItemParent").transform;
            // Child order must follow the order of the server's list.
            Assert.Equal(Say("710100101"), gold.GetChild(0).Find("goodsTitle").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal(Say("710100102"), gold.GetChild(1).Find("goodsTitle").GetComponent<UnityEngine.UI.Text>().text);
            // The "was" price is itemconfig's, the pay methods and prices the server's.
            Assert.Equal(string.Format(Say("780100001"), "20"), p.Text(GoldItem + "goodsDescribe"));
            Transform methods = p.Find(GoldItem + "payGoldParent").transform;
            // The first method costs 10 and the second is shown with the badge icon.
            Assert.Equal(2, methods.childCount);
            Assert.Equal("10", methods.GetChild(0).GetChild(1).GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("icon_badge", methods.GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Image>().sprite.name);

            // Switching tabs fills the gem page separately, so its two items are awaited again.
            p.Click(Store + "ToggleGem");
            p.WaitFor(() => p.Find(Store + "GemPage/ItemParent").transform.childCount == 2);
            Assert.Equal(Say("710100201"), p.Text(GemItem + "goodsTitle"));
            // Browsing spends nothing, so gold stays at its starting 1000.
            Assert.Equal("1000", p.Text(Store + "goldNumTxt"));
        }
    }

    [Fact]
    public void Job42_BuyingWithDiamondsTakesThePriceAndCreditsTheGold()
    {
        using (Player p = new Player())
        {
            OpenStore(p, "btnGold", "GoldPage");
            Buy(p, GoldItem, 2);
            // The success tip comes before the balance updates it waits for next.
            p.WaitFor(() => p.Text(Store + "RuleTips/title") == Say("150100008"));
            // The gold and diamond balances are pushed one after the other.
            p.WaitFor(() => p.Text(Store + "goldNumTxt") == "4000" && p.Text(Store + "gemNumTxt") == "70");
            // 3 x 1000 gold for 3 x 10 diamonds, pushed to the main page too.
            AssertBalances(p, 4000, 70, 0);
            // Diamonds: 100 - 3 x 10 = 70.
            Assert.Equal("70", p.Text(Player.Page + "MainPage/diamondNumTxt"));
        }
    }

    [Fact]
    public void Job43_RealMoneyPurchaseLaunchesAnOrderThatStaysUnpaid()
    {
        using (Player p = new Player())
        {
            OpenStore(p, "btnGemstone", "GemPage");
            // Zero adds gives quantity 1, matching ItemNum below.
            Buy(p, GemItem, 0);
            p.WaitFor(() => Shows(p, Player.Page + "MainPage/PayNode/WECHAT"));
            p.Click(Player.Page + "MainPage/PayNode/WECHAT");
            // LAUNCH_TRANSACTION closes the node and hands the pay code to the payment SDK.
            p.WaitFor(() => NodeManager.GetNode<PayNode>() == null);
            RmbOrder order;
            // If no order matches, Find returns null and the next assert throws, which fails the
            // test.
            lock (p.State) order = p.State.Orders.Find(o => o.UserId == p.Me.UserId);
            Assert.Equal(201, order.ShopItemId);
            Assert.Equal((int)PayChannel.WECHAT, order.PayChannel);
            Assert.Equal(1, order.ItemNum);
            // The pause gives any late push time to arrive, and the balances and PayValue still
            // have to stay at their starting values.
            p.Wait(1);
            AssertBalances(p, 1000, 100, 0);
            lock (p.State) Assert.Equal(0.0, p.Me.PayValue);
        }
    }

    [Fact]
    public void Rule_QuantityIsLimitedByBuyQuantityMax()
    {
        using (Player p = new Player())
        {
            OpenStore(p, "btnGold", "GoldPage");
            p.Click(GoldItem + "payBtn");
            // Twelve adds would reach 13, but the panel stops at 10.
            for (int i = 0; i < 12; i++) p.Click(GoldItem + "PayPanl/addBtn_Name");
            Assert.Equal(Say("710100101") + " x10", p.Text(GoldItem + "PayPanl/goodsNameTxt"));
            p.Click(GoldItem + "PayPanl/cancelBtn");
            // The server refuses more than the limit however it is asked.
            NodeManager.GetNode<StoreNode>().SendMessageGameInsideBuyShopItem(101, 11, 2);
            p.WaitFor(() => p.Text(Store + "RuleTips/title") == Say("150100009"));
            AssertBalances(p, 1000, 100, 0);
        }
    }

    [Fact]
    public void Rule_RefusedPurchaseLeavesBalancesUnchanged()
    {
        using (Player p = new Player())
        {
            OpenStore(p, "btnGold", "GoldPage");
            // Paid in badges, of which a new player has none.
            Buy(p, GoldItem, 0, "3");
            p.WaitFor(() => p.Text(Store + "RuleTips/title") == Say("150100009"));
            Assert.True(Shows(p, Store + "RuleTips/failureEle"));
            // The pause lets any late balance push arrive before checking that nothing changed.
            p.Wait(0.5f);
            AssertBalances(p, 1000, 100, 0);
        }
    }
}
