/*
 * Drives the shop panels against the scripted server. Each test logs in, enters the main city and
 * registers answers that change a local stock and the server role's money. It then calls the
 * panel's and its row's handlers directly and runs frames until the reply and its cache push have
 * landed. The assertions compare four things with what the answers set: the requests read back
 * with Received, the panel's store model, the logged confirm and tip texts, and the data pool's
 * money and items. The black shop covers listing, paid and card refreshes, the money check and a
 * buy. A local helper runs the guild, gundam-metal and morra shops through one list, buy and
 * refused-refresh sequence.
 */
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void BlackShopListsItsStockRefreshesItAndSells()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        var pool = game.pool;
        // The black-market table. Its rows give each slot's item id, cost and money type.
        var market = StaticDataPool.Instance.configBlackMarketPool;
        // The server's stock: cfg_black_store's rows 1-4 at slots 0-3, one of each.
        var stock = new GetBlackStoreResponse { leftSeconds = 21 };
        // Row id is pos + 1, so slot 2 holds row 3. The buy further down reads that row.
        stock.item.AddRange(Enumerable.Range(0, 4).Select(pos => new StoreItem { id = pos + 1, pos = pos, leftNum = 1 }));
        game.server.Answer<GetAllActStateRequest>(Opcodes.REQUEST_GET_ALL_ACT_STATE, req => ServerAnswer.Reply(new GetAllActStateResponse()));
        game.server.Answer<GetBlackStoreRequest>(Opcodes.REQUEST_GETBLACKSTORE, req =>
        {
            // Type 0 is a plain fetch that returns the stock unchanged. Any other type is handled
            // as a paid refresh.
            if (req.type == 0)
            {
                return ServerAnswer.Reply(stock);
            }
            // The post-increment charges the price for the refreshes done before this one. From
            // refreshNum 0 it charges BlackStoreFreshConsume(0) and leaves 1, which the client's
            // model later reports.
            role.diamond -= Formula.BlackStoreFreshConsume(stock.refreshNum++);
            // A refresh refills every slot, including any sold out before it.
            stock.item.ForEach(i => i.leftNum = 1);
            return ServerAnswer.Reply(stock).Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = role.diamond } });
        });
        game.server.Answer<BuyBlackStoreRequest>(Opcodes.REQUEST_BUYBLACKSTORE, req =>
        {
            // The slot is indexed by the requested pos, so the client must send a pos from 0 to 3.
            StoreItem sold = stock.item[req.pos];
            sold.leftNum = 0;
            CfgJadeStoreVo row = market.GetConfigBlackMarketVo(sold.id);
            // Money type 1 takes gold and any other type takes diamonds. The compound assignment
            // lowers the server role's total and puts the new total into the cache push in one
            // step.
            var money = row.money_type == 1 ? new CacheRoler { gold = role.gold -= row.cost } : new CacheRoler { diamond = role.diamond -= row.cost };
            // Database id 10 is what the wait below looks for in the pool's items.
            var bought = new CacheItem { id = 10, itemId = row.item_id, num = row.per_num };
            role.items.Add(bought);
            // The cache push uses optType 1 to add the bought item and optType 2 to overwrite the
            // role's money. The reply itself has no body.
            return ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 1, item = bought }, new CacheUnit { optType = 2, roler = money });
        });

        // The panel's Show after its widgets: OnEnable, then its listeners.
        var shop = (MainScene_BlackShopPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_BlackShopPanel];
        shop.OnEnable();
        GameSession.Call(shop, "OnAddListener");
        // curStoreModel stays null until the opening fetch's reply has been handled.
        GameSession.RunFramesUntil(() => shop.curStoreModel != null, "the stock");
        // Received gives the latest request with that code, here the opening fetch of type 0.
        Assert.Equal(0, game.server.Received<GetBlackStoreRequest>(Opcodes.REQUEST_GETBLACKSTORE).type);
        // Each listed item must match its server slot by index, its table row's item id and cost,
        // and one left, in slot order.
        Assert.Equal(stock.item.Select(i => (i.pos, market.GetConfigBlackMarketVo(i.id).item_id, market.GetConfigBlackMarketVo(i.id).cost, 1)),
            shop.curStoreModel.items.Select(i => (i.index, i.itemVo.id, i.price, i.leftNum)));
        // The money types come from the rows' money_type, slot by slot.
        Assert.Equal(new[] { MoneyType.gold, MoneyType.diamond, MoneyType.diamond, MoneyType.gold }, shop.curStoreModel.items.Select(i => i.moneyType));

        // Refresh: no refresh card, one refresh left at VIP 0, so the confirm asks for its diamonds; its OK.
        shop.ManualFreshQuest();
        // Confirm texts reach the log prefixed "confirm: ". The expected text is 8002 with "40" as
        // its argument.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(8002, new[] { "40" }), game.log.Last(l => l.StartsWith("confirm: ")));
        // Keeping the old model lets the wait tell when the refresh reply has replaced it.
        StoreModel listed = shop.curStoreModel;
        // BlackFresh is the confirm's OK handler. It is called by reflection with a null argument.
        GameSession.Call(shop, "BlackFresh", new object[] { null });
        // The wait needs both the new model and the diamond push, since either can be handled
        // first.
        GameSession.RunFramesUntil(() => shop.curStoreModel != listed && pool.roleInfo.diamond == role.diamond, "the refreshed stock");
        Assert.Equal(1, game.server.Received<GetBlackStoreRequest>(Opcodes.REQUEST_GETBLACKSTORE).type);
        // After one refresh the model is expected to show refreshNum 1 and a next cost of 80.
        Assert.Equal((1, 80), (shop.curStoreModel.refreshNum, shop.curStoreModel.cost));

        // Buy slot 2 (a fragment for diamonds); the reply fetches the stock again.
        var itemObject = new GameObject("blackStoreItem");
        // The object is inactive when the script is added, because the row's prefab widgets do not
        // exist here.
        itemObject.SetActive(false);
        var entry = itemObject.AddComponent<BlackShopItem>();
        // Slot 2 is row 3, a diamond item, so the buy is charged in diamonds.
        entry.storeVo = shop.curStoreModel.items[2];
        entry.OnBuyBtnClick(null);
        // The buy reply makes the client fetch again. The wait covers both the item push and the
        // refetched stock with slot 2 sold out.
        GameSession.RunFramesUntil(() => pool.itemsDic.ContainsKey(10) && shop.curStoreModel.items[2].leftNum == 0, "the bought item and the stock after");
        Assert.Equal(2, game.server.Received<BuyBlackStoreRequest>(Opcodes.REQUEST_BUYBLACKSTORE).pos);
        Assert.Equal((3001, 1), (pool.itemsDic[10].itemId, pool.itemsDic[10].num));
        // The pool's money must equal the server role's after both pushes.
        Assert.Equal((role.diamond, role.gold), (pool.roleInfo.diamond, pool.roleInfo.gold));
        // 8008 is the tip the panel shows on a successful buy.
        Assert.Equal(GameTools.GetErrCodeText(8008), game.tips.Last());
    }

    [Fact]
    public void BlackShopOffersItsCardPastTheLimitAndChecksTheMoneyAtTheDaysPrice()
    {
        using var game = new GameSession();
        var role = game.server.role;
        // The role is edited before Start and LogIn, so the login carries 600 gold and the item
        // with id 9 that the refresh consumes.
        role.gold = 600;
        role.items.Add(new CacheItem { id = 9, itemId = 2003, num = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        // A refresh uses the card; a buy is answered.
        game.server.Answer<GetBlackStoreRequest>(Opcodes.REQUEST_GETBLACKSTORE, req =>
            ServerAnswer.Reply(new GetBlackStoreResponse { refreshNum = 1 }).Cache(new CacheUnit { optType = 3, item = new CacheItem { id = 9 } }));
        game.server.Answer<BuyBlackStoreRequest>(Opcodes.REQUEST_BUYBLACKSTORE, req => ServerAnswer.Reply(null));
        var shop = (MainScene_BlackShopPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_BlackShopPanel];
        // The model is set directly to one refresh used, with the cost of the next one, without an
        // opening fetch.
        shop.curStoreModel = new StoreModel { refreshNum = 1, cost = Formula.BlackStoreFreshConsume(1) };

        // VIP 0's one refresh is used: the card is still offered; once it is gone, no refresh is left.
        shop.ManualFreshQuest();
        // With the refresh used and a card in the bag, the confirm is text 8001 with "1" as its
        // argument.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(8001, "1"), game.log.Last(l => l.StartsWith("confirm: ")));
        GameSession.Call(shop, "BlackFresh", new object[] { null });
        // The optType 3 push removes the card from the pool.
        GameSession.RunFramesUntil(() => !game.pool.itemsDic.ContainsKey(9), "the card used");
        shop.ManualFreshQuest();
        // Once the card is gone, a tap shows tip 8003 and no confirm.
        Assert.Equal(GameTools.GetErrCodeText(8003), game.tips.Last());

        // Slot 3 (1000 gold) with 600 gold: buying gold is offered; on the half-price day it is bought.
        var itemObject = new GameObject("blackStoreItem");
        itemObject.SetActive(false);
        var entry = itemObject.AddComponent<BlackShopItem>();
        CfgJadeStoreVo row = StaticDataPool.Instance.configBlackMarketPool.GetConfigBlackMarketVo(4);
        // The StoreVo is built by hand at slot 3, priced from row 4 and charged in gold.
        entry.storeVo = new StoreVo { index = 3, price = row.cost, moneyType = MoneyType.gold, leftNum = 1 };
        entry.OnBuyBtnClick(null);
        // Text 2041 is the confirm that replaces the buy when gold falls short.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(2041), game.log.Last(l => l.StartsWith("confirm: ")));
        entry.storeVo.isHalfPrice = true;
        entry.OnBuyBtnClick(null);
        // Only the half-price tap reaches the server, so the wait is for the first buy request.
        GameSession.RunFramesUntil(() => game.server.received.Any(r => r.code == Opcodes.REQUEST_BUYBLACKSTORE), "the half-price buy");
        Assert.Equal(3, game.server.Received<BuyBlackStoreRequest>(Opcodes.REQUEST_BUYBLACKSTORE).pos);
        // Single proves that the first, full-price tap sent nothing.
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_BUYBLACKSTORE);
    }

    [Fact]
    public void GuildGundamMetalAndMorraShopsListSellAndRefuseARefreshTheirMoneyCannotPay()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var cfg = StaticDataPool.Instance;
        // Each shop's stock: rows 1 and 2 of its table at slots 0 and 1. A buy sells the slot out and
        // leaves 5 of the shop's money, less than any refresh costs; the fetches' types are kept.
        var fetches = new List<int>();
        var guild = new GetUnionStoreResponse { union_level = 1 };
        var mars = new GetMarsStoreResponse();
        var fist = new GetFistStoreResponse();
        foreach (var stock in new[] { guild.item, mars.item, fist.item })
            stock.AddRange(new[] { new StoreItem { id = 1, pos = 0, leftNum = 1 }, new StoreItem { id = 2, pos = 1, leftNum = 1 } });
        // Fetched always answers with the same stock object, so any slot a buy sold out stays at 0
        // in the refetch.
        ServerAnswer Fetched(int type, object stock) { fetches.Add(type); return ServerAnswer.Reply(stock); }
        // Sold marks the slot sold out and pushes 5 of the shop's money through an optType 2 cache
        // unit.
        ServerAnswer Sold(StoreItem slot, object reply, CacheRoler money)
        {
            slot.leftNum = 0;
            return ServerAnswer.Reply(reply).Cache(new CacheUnit { optType = 2, roler = money });
        }
        game.server.Answer<GetUnionStoreRequest>(Opcodes.REQUEST_GET_UNION_STORE, req => Fetched(req.type, guild));
        game.server.Answer<BuyUnionStoreRequest>(Opcodes.REQUEST_BUY_UNION_STORE, req => Sold(guild.item[req.pos], new BuyUnionStoreResponse(), new CacheRoler { union_money = 5 }));
        game.server.Answer<GetMarsStoreRequest>(Opcodes.REQUEST_GETGUNDAM, req => Fetched(req.type, mars));
        // The gundam-metal buy answers with no reply body, unlike the other two shops.
        game.server.Answer<BuyMarsStoreRequest>(Opcodes.REQUEST_BUYGUN, req => Sold(mars.item[req.pos], null, new CacheRoler { gundamMetal = 5 }));
        game.server.Answer<GetFistStoreRequest>(Opcodes.REQUEST_GET_FIST_STORE, req => Fetched(req.type, fist));
        game.server.Answer<BuyFistStoreRequest>(Opcodes.REQUEST_BUY_FIST_STORE, req => Sold(fist.item[req.pos], new BuyFistStoreResponse(), new CacheRoler { fist_money = 5 }));

        // A shop's Show after its widgets, its rows' items and prices, a slot's buy button (the stock
        // is fetched again), then the refresh button with too little money: its tip.
        void Sells(PANEL_ID id, System.Type entryType, int slot, IEnumerable<(int, int)> rows, int sold, int refused)
        {
            // Each shop panel is cast to BaseShopPanel, so one helper drives all three shops.
            var shop = (BaseShopPanel)SceneMgr.Instance.current.panels[id];
            shop.OnEnable();
            GameSession.Call(shop, "OnAddListener");
            GameSession.RunFramesUntil(() => shop.curStoreModel != null, "the stock");
            // rows holds (item_id, cost) per slot in order. The caller builds it from the shop's
            // own table.
            Assert.Equal(rows, shop.curStoreModel.items.Select(i => (i.itemVo.id, i.price)));
            var itemObject = new GameObject("storeItem");
            itemObject.SetActive(false);
            // The row script type differs per shop, so it is added by Type and cast to
            // BaseShopItem.
            var entry = (BaseShopItem)itemObject.AddComponent(entryType);
            entry.storeVo = shop.curStoreModel.items[slot];
            entry.OnBuyBtnClick(null);
            // The buy reply makes the client fetch again, and the refetch shows the slot at 0
            // left.
            GameSession.RunFramesUntil(() => shop.curStoreModel.items[slot].leftNum == 0, "the stock after the buy");
            // sold is the text id of the tip that shop shows after a buy.
            Assert.Equal(GameTools.GetErrCodeText(sold), game.tips.Last());
            // With 5 left the refresh is refused at once. The tip is refused's text and no request
            // is sent, as the six fetches of type 0 show.
            shop.ManualFreshQuest();
            Assert.Equal(GameTools.GetErrCodeText(refused), game.tips.Last());
        }
        // The guild buys slot 1 and expects tips 3073 and 3128. Each slot's row is found by id in
        // the guild store table.
        Sells(PANEL_ID.MainScene_GuildShopPanel, typeof(GuildShpoItem), 1, guild.item.Select(i => cfg.configGuildStore._datapool.Find(r => r.id == i.id)).Select(r => (r.item_id, r.cost)), 3073, 3128);
        Assert.Equal(1, game.server.Received<BuyUnionStoreRequest>(Opcodes.REQUEST_BUY_UNION_STORE).pos);
        Sells(PANEL_ID.MainScene_HuoXingShopPanel, typeof(HeJinShopItem), 0, mars.item.Select(i => cfg.configGaoDaStorePool._datapool.Find(r => r.id == i.id)).Select(r => (r.item_id, r.cost)), 8008, 8010);
        Assert.Equal(0, game.server.Received<BuyMarsStoreRequest>(Opcodes.REQUEST_BUYGUN).pos);
        Sells(PANEL_ID.MainScene_MorraShopPanel, typeof(MorraShopItem), 1, fist.item.Select(i => cfg.configFistStorePool._datapool.Find(r => r.id == i.id)).Select(r => (r.item_id, r.cost)), 3073, 3075);
        Assert.Equal(1, game.server.Received<BuyFistStoreRequest>(Opcodes.REQUEST_BUY_FIST_STORE).pos);
        // Six zeros mean two type-0 fetches per shop: the opening one and the one after the buy.
        // No refresh was ever requested.
        Assert.Equal(new int[6], fetches);
        // Each shop's money in the pool is the 5 its buy pushed.
        Assert.Equal((5, 5, 5), (game.pool.roleInfo.union_money, game.pool.roleInfo.gundamMetal, game.pool.roleInfo.fist_money));
    }
}
