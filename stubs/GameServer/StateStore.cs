// Stand-in for the game's server: what the store sells and the real-money orders it has launched.
using System.Collections.Generic;
using protocol;

namespace GameServer
{
    public partial class ServerState
    {
        /// <summary>
        /// The store's catalogue. Ids, names and purchase limits are the game's ShopConfig rows; the
        /// item is an itemconfig id (1 gold, 2 diamond, 3 badge). Prices are by payId: 0 real money
        /// (yuan), 1 gold, 2 diamonds, 3 badges.
        /// </summary>
        public readonly List<ShopEntry> Shop = new List<ShopEntry>
        {
            new ShopEntry(101, BaseType.GOLD_PACKAGE_TYPE, 1, 1000, new Dictionary<int, double> { { 2, 10 }, { 3, 5 } }),
            new ShopEntry(102, BaseType.GOLD_PACKAGE_TYPE, 1, 5000, new Dictionary<int, double> { { 2, 45 }, { 3, 20 } }),
            new ShopEntry(201, BaseType.DIAMOND_PACKAGE_TYPE, 2, 60, new Dictionary<int, double> { { 0, 6 }, { 1, 6000 } }),
            new ShopEntry(202, BaseType.DIAMOND_PACKAGE_TYPE, 2, 300, new Dictionary<int, double> { { 0, 30 } })
        };

        /// <summary>
        /// Real-money orders handed to a payment channel. No payment service reaches this server, so
        /// an order stays unpaid and nothing is credited for it.
        /// </summary>
        public readonly List<RmbOrder> Orders = new List<RmbOrder>();
    }

    /// <summary>One thing the store sells: Num of ItemId for each unit bought.</summary>
    public class ShopEntry
    {
        public readonly int ShopItemId;
        public readonly BaseType Type;
        public readonly int ItemId;
        public readonly int Num;
        /// <summary>Unit price by payId.</summary>
        public readonly Dictionary<int, double> Prices;

        public ShopEntry(int shopItemId, BaseType type, int itemId, int num, Dictionary<int, double> prices)
        {
            ShopItemId = shopItemId;
            Type = type;
            ItemId = itemId;
            Num = num;
            Prices = prices;
        }
    }

    /// <summary>A real-money order: what was asked for and the pay code given to the channel.</summary>
    public class RmbOrder
    {
        public string UserId;
        public int ShopItemId;
        public int ItemNum;
        public int PayChannel;
        public string PayCode;
    }
}
