// Stand-in for the game's server: the store (lists, purchases with gold/diamonds/badges, real-money orders).
using System;
using LitJson;
using protocol;

namespace GameServer
{
    /// <summary>
    /// The store, answered from ServerState.Shop and the player's balances.
    /// </summary>
    public static class StoreHandlers
    {
        public static void Register(Gate gate, ServerState state)
        {
            gate.On(ProtoId.SHOP_ITEM_LIST_C2S, (s, m) =>
            {
                ShopItemList_S2C reply = new ShopItemList_S2C { itemType = m.shopItemList_C2S.itemType };
                foreach (ShopEntry entry in state.Shop.FindAll(e => e.Type == reply.itemType))
                {
                    ShopItem item = new ShopItem
                    {
                        shopItemId = entry.ShopItemId,
                        purchaseItem = new CommonItem { itemId = entry.ItemId, num = entry.Num }
                    };
                    foreach (var price in entry.Prices)
                    {
                        item.shopPayMethod.Add(new ShopPayMethod { payId = price.Key, unitPrice = price.Value, discountPrice = price.Value });
                    }
                    reply.shopItems.Add(item);
                }
                s.Send(new Msg_S2C { protoId = ProtoId.SHOP_ITEM_LIST_S2C, shopItemList_S2C = reply });
            });

            // Takes the price in the pay currency and credits the item, or refuses and changes nothing.
            gate.On(ProtoId.GAME_INSIDE_BUY_SHOP_ITEM_C2S, (s, m) =>
            {
                GameInsideBuyShopItem_C2S request = m.gameInsideBuyShopItem_C2S;
                ShopEntry entry = state.Shop.Find(e => e.ShopItemId == request.shopItemId);
                double unitPrice = 0;
                bool ok = entry != null && request.payId != 0 && entry.Prices.TryGetValue(request.payId, out unitPrice)
                    && request.buyNum >= 1 && request.buyNum <= BuyQuantityMax(state, request.shopItemId);
                ulong cost = ok ? (ulong)Math.Ceiling(unitPrice * request.buyNum) : 0;
                ok = ok && Balance(s.User, request.payId) >= cost;
                if (ok)
                {
                    SetBalance(s.User, request.payId, Balance(s.User, request.payId) - cost);
                    SetBalance(s.User, entry.ItemId, Balance(s.User, entry.ItemId) + (ulong)(entry.Num * request.buyNum));
                    Console.WriteLine("[store] " + s.User.UserId + " bought " + request.buyNum + " x " + entry.ShopItemId + " for " + cost + " of pay " + request.payId);
                }
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.GAME_INSIDE_BUY_SHOP_ITEM_S2C,
                    gameInsideBuyShopItem_S2C = new GameInsideBuyShopItem_S2C { isSuccess = ok }
                });
                if (ok) PushBalances(s);
            });

            // A real-money order is launched with a pay code for the channel; only the payment service
            // could confirm it, and none reaches this server, so nothing is ever credited.
            gate.On(ProtoId.RMB_BUY_SHOP_ITEM_C2S, (s, m) =>
            {
                RMBBuyShopItem_C2S request = m.rmbBuyShopItem_C2S;
                ShopEntry entry = state.Shop.Find(e => e.ShopItemId == request.shopItemId);
                if (entry == null || !entry.Prices.ContainsKey(0))
                {
                    UserHandlers.SendError(s, ErrorCode.ERROR_SERVER);
                    return;
                }
                RmbOrder order = new RmbOrder
                {
                    UserId = s.User.UserId,
                    ShopItemId = request.shopItemId,
                    ItemNum = request.itemNum,
                    PayChannel = request.payChannel,
                    PayCode = Guid.NewGuid().ToString("N")
                };
                state.Orders.Add(order);
                Console.WriteLine("[store] " + order.UserId + " order " + order.PayCode + " for " + order.ItemNum + " x " + order.ShopItemId + " launched on channel " + order.PayChannel + ", unpaid");
                if (request.payChannel == (int)PayChannel.IOS) return;
                s.Send(new Msg_S2C
                {
                    protoId = ProtoId.LAUNCH_TRANSACTION_S2C,
                    launchTransaction_S2C = new LaunchTransaction_S2C { payChannel = request.payChannel, payCode = order.PayCode }
                });
            });
        }

        /// <summary>ShopConfig.BuyQuantityMax of the item (0 when the table or row is missing).</summary>
        static int BuyQuantityMax(ServerState state, int shopItemId)
        {
            JsonData row = state.GameFlow.RowOf("ShopConfig", "ItemId", shopItemId.ToString());
            return row == null ? 0 : int.Parse(row["BuyQuantityMax"].ToString());
        }

        /// <summary>The balance of a currency by its item id (1 gold, 2 diamonds, 3 badges).</summary>
        static ulong Balance(User user, int itemId)
        {
            switch (itemId)
            {
                case 1: return user.Gold;
                case 2: return user.Diamond;
                case 3: return user.Badge;
                default: return 0;
            }
        }

        static void SetBalance(User user, int itemId, ulong value)
        {
            switch (itemId)
            {
                case 1: user.Gold = value; break;
                case 2: user.Diamond = value; break;
                case 3: user.Badge = value; break;
            }
        }

        /// <summary>The player's gold, diamond and badge counts, as the game's balance pushes.</summary>
        public static void PushBalances(Session s)
        {
            s.Send(new Msg_S2C { protoId = ProtoId.GET_GOLD_NUM_S2C, getGoldNum_S2C = new GetGoldNum_S2C { num = (int)s.User.Gold } });
            s.Send(new Msg_S2C { protoId = ProtoId.GET_DIAMOND_NUM_S2C, getDiamondNum_S2C = new GetDiamondNum_S2C { num = (int)s.User.Diamond, payValue = s.User.PayValue } });
            s.Send(new Msg_S2C { protoId = ProtoId.GET_BADGE_NUM_S2C, getBadgeNum_S2C = new GetBadgeNum_S2C { num = s.User.Badge } });
        }
    }
}
