/*
 * Tests of the bag and equipment flows against the scripted server of a GameSession. Each test may
 * seed the server's role before Start and LogIn, then enters the main city and registers
 * per-opcode answers that change that role and return CacheUnit pushes. It then calls a panel or
 * view method and runs frames until the push reaches the client's pool. Last, it checks both the
 * request the server recorded and the pool, reading expected values from the same role objects the
 * answers changed.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class BagAndEquipTests
{
    [Fact]
    public void BagSellsPartOfAStackAndUsesAllOfAnother()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        // The server's role, which the answers below edit; the client's pool sees those edits only
        // through the cache units each answer returns.
        var role = game.server.role;
        game.server.Answer<SellItemRequest>(Opcodes.REQUEST_SELLITEM, req =>
        {
            // Only the request's first item entry is handled: the stack shrinks by the sold count,
            // gold grows by that count times the item's sell_price, and both go back as optType 2
            // updates.
            var sold = role.items.Find(i => i.id == req.item[0].id);
            sold.num -= req.item[0].num;
            role.gold += req.item[0].num * StaticDataPool.Instance.configItemPool.GetConfigItemVo(sold.itemId).sell_price;
            return ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 2, item = new CacheItem { id = sold.id, num = sold.num } },
                new CacheUnit { optType = 2, roler = new CacheRoler { gold = role.gold } });
        });
        game.server.Answer<UseItemRequest>(Opcodes.REQUEST_USEITEM, req =>
        {
            // The whole stack is removed whatever count was asked, and the push is optType 3 with
            // only the id; the check that key 2 leaves itemsDic depends on that push.
            var used = role.items.Find(i => i.id == req.id);
            role.items.Remove(used);
            return ServerAnswer.Reply(new UseItemResponse()).Cache(new CacheUnit { optType = 3, item = new CacheItem { id = used.id } });
        });

        // The sell dialog's model as FreshModel makes it from the selected item, then 4 of 10 chosen.
        CacheItem fragments = pool.itemsDic[3];
        // Built by hand as FreshModel would build it; maxUseNum is the stack's 10, so the chosen 4
        // stays within it.
        var sell = new MainScene_SellItemPanel { model = new UseConfirmModel { curSelectItem = fragments, maxUseNum = fragments.num } };
        sell.model.SetUseNum(null, 4);
        sell.ShiYongBtnClick();
        // fragments is the pool's own CacheItem, so this wait only ends if the push updates that
        // object in place: 10 - 4 = 6.
        GameSession.RunFramesUntil(() => fragments.num == 6, "the sale's cache push");
        var sale = game.server.Received<SellItemRequest>(Opcodes.REQUEST_SELLITEM).item.Single();
        Assert.Equal((3L, 4), (sale.id, sale.num));
        Assert.Equal(role.gold, pool.roleModel.gold);
        // 4 sold at a sell price of 5 on top of 15000 starting gold gives 15020, and the client's
        // total must equal the server's.
        Assert.Equal(15000 + 4 * 5, pool.roleInfo.gold);

        // The whole stack of the item tab's selection, asked for more than it holds, is used up.
        CacheItem cores = pool.itemsDic[2];
        pool.packageModel.itemTabSelect = cores;
        var use = new MainScene_UseConfirmPanel { model = new UseConfirmModel { curSelectItem = cores, maxUseNum = cores.num } };
        // 99 is more than the stack holds, yet the request below carries 5, so SetUseNum holds the
        // count to maxUseNum.
        use.model.SetUseNum(null, 99);
        use.ShiYongBtnClick();
        GameSession.RunFramesUntil(() => !pool.itemsDic.ContainsKey(2), "the use's cache push");
        var request = game.server.Received<UseItemRequest>(Opcodes.REQUEST_USEITEM);
        Assert.Equal((2L, 5), (request.id, request.num));
        // Using up the selected stack also clears the item tab's selection.
        Assert.Null(pool.packageModel.itemTabSelect);
    }

    [Fact]
    public void EquipmentDressesTheBagsWeaponThenStrengthensIt()
    {
        // Not started yet, so the role can be seeded before LogIn hands it to the client: three
        // stones of item 7001, and the bag's weapon (id 1) at level 3.
        using var game = new GameSession();
        var role = game.server.role;
        CacheSoul soul = role.souls[0];
        role.items.Add(new CacheItem { id = 4, itemId = 7001, num = 3 });
        role.items.Find(i => i.id == 1).level = 3;
        game.Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        var items = StaticDataPool.Instance.configItemPool;
        // Dressed: the item fills the slot of its type, worn by the soul.
        game.server.Answer<DressEquipRequest>(Opcodes.REQUEST_DRESSEQUIP, req =>
        {
            var item = role.items.Find(i => i.id == req.equipDbId);
            var slots = soul.equips.Split(',');
            // equips holds one item id per slot, comma-separated; the slot is the item's config
            // type minus 1, so a type 1 weapon lands in slot 0.
            slots[items.GetConfigItemVo(item.itemId).type - 1] = item.id.ToString();
            soul.equips = string.Join(",", slots);
            item.ownerId = soul.id;
            return ServerAnswer.Reply(new DressEquipResponse()).Cache(new CacheUnit { optType = 2, soul = new CacheSoul { id = soul.id, equips = soul.equips } },
                new CacheUnit { optType = 2, item = new CacheItem { id = item.id, ownerId = item.ownerId } });
        });
        // Strengthened one level, for the cost of cfg_equip_strenth's row of that level.
        game.server.Answer<UpEquipLvRequest>(Opcodes.REQUEST_UPEQUIPLVR, req =>
        {
            var item = role.items.Find(i => i.id == req.id);
            var vo = items.GetConfigItemVo(item.itemId);
            // The level is raised before the lookup, so going from 3 to 4 pays the cost row of
            // level 4; the stones are the item whose itemId is that row's costId, and the 2 left
            // of three expected below means that row costs one.
            var cost = StaticDataPool.Instance.configEquipStrenthPool.GetEquipStrenthVo(vo.quality, vo.type, ++item.level);
            var stones = role.items.Find(i => i.itemId == cost.costId);
            stones.num -= cost.costNum;
            role.gold -= cost.singleCost;
            return ServerAnswer.Reply(new UpEquipLvResponse()).Cache(new CacheUnit { optType = 2, item = new CacheItem { id = item.id, level = item.level } },
                new CacheUnit { optType = 2, item = new CacheItem { id = stones.id, num = stones.num } }, new CacheUnit { optType = 2, roler = new CacheRoler { gold = role.gold } });
        });

        // The hero screen's model: the empty weapon slot with the bag's weapon is selected.
        var hero = new HeroDetailModel(pool.herosDic[soul.id]);
        // With the weapon slot empty and a weapon in the bag, the new model already selects slot
        // 0.
        Assert.Same(hero.equipDetails[0], hero.curSelectItemModel);
        // The replace list's row of that weapon, its install button clicked.
        var row = new GameObject("mSoulEquipReplaceItem").AddComponent<EquipReplaceItem>();
        row.heroModel = hero;
        row.cellModel = hero.curSelectItemModel.curBackItems.Single();
        row.installBtn = new GameObject("installBtn");
        row.replaceView = new GameObject("replaceView");
        // One frame lets the row set up its install button's listener before the next line calls
        // its onClick directly.
        EngineLoop.RunFrame();
        UIEventListener.Get(row.installBtn).onClick(row.installBtn);
        // The replace list closes at the click, before any reply arrives.
        Assert.False(row.replaceView.activeSelf);
        GameSession.RunFramesUntil(() => pool.itemsDic[1].ownerId == soul.id, "the dress's cache push");
        var dress = game.server.Received<DressEquipRequest>(Opcodes.REQUEST_DRESSEQUIP);
        Assert.Equal((1L, soul.id), (dress.equipDbId, dress.soulDbId));
        // Rebuilt from the pool, since the earlier model was made before the dress.
        hero = new HeroDetailModel(pool.herosDic[soul.id]);
        Assert.True(hero.equipDetails[0].hasEquip);
        Assert.Same(pool.itemsDic[1], hero.equipDetails[0].item);

        // The strengthen panel opened on it (EquipInfoView's strengthBtn) builds its model up to its
        // first widget; its one-level button, from level 3 to 4.
        var upgrade = (MainScene_UpgradeEquipPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_UpgradeEquipPanel];
        upgrade.itemdbId = 1;
        EngineLoop.Post(upgrade.OnEnable);
        EngineLoop.RunFrame();
        upgrade.type = strenthType.One;
        upgrade.upgradeEquip();
        GameSession.RunFramesUntil(() => pool.itemsDic[1].level == 4, "the strengthening's cache push");
        var up = game.server.Received<UpEquipLvRequest>(Opcodes.REQUEST_UPEQUIPLVR);
        // strenthType.One is sent as type 0.
        Assert.Equal((1L, 0), (up.id, up.type));
        // Item 4 keeps 2 of its 3 stones, and the client's gold matches the server's after the
        // cost.
        Assert.Equal((2, role.gold), (pool.itemsDic[4].num, pool.roleInfo.gold));
    }

    [Fact]
    public void StrengtheningIsRefusedAtTheRoleLevelAndWithoutStones()
    {
        using var game = new GameSession();
        // Item 8's level equals the role's, so it may not be strengthened further.
        game.server.role.items.Add(new CacheItem { id = 8, itemId = 1001, num = 1, level = game.server.role.level });
        game.Start().LogIn();
        game.EnterMainCity();
        game.server.Answer<UpEquipLvRequest>(Opcodes.REQUEST_UPEQUIPLVR, req => ServerAnswer.Reply(null));
        var upgrade = (MainScene_UpgradeEquipPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_UpgradeEquipPanel];
        // Item 8 is tried first, then the bag's weapon at its starting level; each pass reopens
        // the panel on that item through OnEnable before pressing the button.
        foreach (long item in new[] { 8L, 1L })
        {
            upgrade.itemdbId = item;
            EngineLoop.Post(upgrade.OnEnable);
            EngineLoop.RunFrame();
            upgrade.upgradeEquip();
        }
        // The equipment level may not pass the role's; level 2 takes a stone the bag lacks.
        Assert.Equal(new[] { GameTools.GetErrCodeText(8156), GameTools.GetErrCodeText(8157, "1") }, game.tips.TakeLast(2));
        // Both refusals happen before sending: no strengthen request reaches the server.
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_UPEQUIPLVR);
    }

    [Fact]
    public void OneKeyDressTakesTheBestSuitPiecesFreeForTheHeroAndAddsTheirTier()
    {
        using var game = new GameSession();
        var role = game.server.role;
        CacheSoul soul = role.souls[0];
        // All slots are cleared, then the second soul wears item 5, a level 3 weapon of config
        // 1001; items 6 (the same weapon at level 2) and 7 (config 1002 at level 1) stay free.
        role.souls.ForEach(s => s.equips = "0,0,0,0,0,0");
        role.souls[1].equips = "5,0,0,0,0,0";
        role.items.Add(new CacheItem { id = 5, itemId = 1001, num = 1, level = 3, ownerId = role.souls[1].id });
        role.items.Add(new CacheItem { id = 6, itemId = 1001, num = 1, level = 2 });
        role.items.Add(new CacheItem { id = 7, itemId = 1002, num = 1, level = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        game.server.Answer<OneKeyEquipRequest>(Opcodes.REQUEST_ONEKEYDRESS, req =>
        {
            // The request lists only the chosen ids, and zeros pad them to the six slots, so 6 and
            // 7 become 6,7,0,0,0,0.
            soul.equips = string.Join(",", req.equip_db_id.Concat(new long[6 - req.equip_db_id.Count]));
            return ServerAnswer.Reply(null).Cache(req.equip_db_id.Select(id => new CacheUnit { optType = 2, item = new CacheItem { id = id, ownerId = soul.id } })
                .Append(new CacheUnit { optType = 2, soul = new CacheSoul { id = soul.id, equips = soul.equips } }).ToArray());
        });
        // The view gets its hero through AppFacade's model map under this key, so the model is
        // placed there before the view is made.
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(pool.herosDic[soul.id]);
        var viewObject = new GameObject("EquipInfoView");
        // Kept inactive so that adding the view does not run its Unity callbacks; the test calls
        // its methods itself.
        viewObject.SetActive(false);
        var view = viewObject.AddComponent<EquipInfoView>();

        // Suit 1's pieces: the better weapon not worn by another hero, and the armour.
        var pieces = (System.Collections.Generic.List<long>)GameSession.Call(view, "GetListEquipDbIdByOneKeyInstall", soul.id);
        // Item 5 has the higher level but is worn by the other soul, so the weapon chosen is 6,
        // with 7 as the armour.
        Assert.Equal(new[] { 6L, 7L }, pieces);
        Core.GGameMsgProcess.GetInstance().SendOneKeyEquipPacket(soul.id, pieces);
        GameSession.RunFramesUntil(() => pool.herosDic[soul.id].equips == "6,7,0,0,0,0", "the dress's cache push");
        var request = game.server.Received<OneKeyEquipRequest>(Opcodes.REQUEST_ONEKEYDRESS);
        Assert.Equal(soul.id, request.soulDbId);
        Assert.Equal(pieces, request.equip_db_id);
        // Both pieces' health with their levels, and cfg_suit_equip_pro's 2-piece tier.
        var items = StaticDataPool.Instance.configItemPool;
        ConfigItemVo weapon = items.GetConfigItemVo(1001), armour = items.GetConfigItemVo(1002);
        // Each piece's health is its base hp plus hp_up_lv times its level (2 for the weapon, 1
        // for the armour), plus suit 1's two-piece tier; index 0 of the extern attributes is that
        // health.
        double hp = weapon.hp + 2 * weapon.hp_up_lv + armour.hp + armour.hp_up_lv + StaticDataPool.Instance.configSuitEquipProPool.GetStateDataVoById(1, 2).hp;
        Assert.Equal(hp, pool.getHeroEquipExternAttribute(soul.id)[0]);
    }

    [Fact]
    public void OneKeyStrengthenTwiceMeasuresEachRunFromItsOwnLevelsThenOneKeyRemoveTakesAllOff()
    {
        using var game = new GameSession();
        var role = game.server.role;
        CacheSoul soul = role.souls[0];
        CacheItem weapon = role.items.Find(i => i.id == 1);
        // The weapon starts worn in slot 0 at level 3, so the two runs below raise it to 4 and
        // then 5.
        soul.equips = "1,0,0,0,0,0";
        weapon.ownerId = soul.id;
        weapon.level = 3;
        game.Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        // Each run raises the worn piece one level; the remove empties the slots.
        game.server.Answer<OneKeyStrengthenRequest>(Opcodes.REQUEST_ONEKEYSTRENTH, req =>
            ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 2, item = new CacheItem { id = weapon.id, level = ++weapon.level } }));
        game.server.Answer<OneKeyUninstallRequest>(Opcodes.REQUEST_ONEKEYREMOVE, req => ServerAnswer.Reply(new OneKeyUninstallResponse())
            .Cache(new CacheUnit { optType = 2, item = new CacheItem { id = weapon.id, ownerId = 0 } },
                new CacheUnit { optType = 2, soul = new CacheSoul { id = soul.id, equips = soul.equips = "0,0,0,0,0,0" } }));
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(pool.herosDic[soul.id]);
        var viewObject = new GameObject("EquipInfoView");
        viewObject.SetActive(false);
        var cost = viewObject.AddComponent<AKeyStrengthCostView>();

        // The cost dialog's OK, twice: each run's result popup (EquipInfoView.cs:1002) measures the
        // gains against the six slots' levels that run started from.
        foreach (int level in new[] { 4, 5 })
        {
            // OkB is the button name the cost view's click handler checks; each pass waits for the
            // pushed level before the next click.
            GameSession.Call(cost, "BtnClick", new GameObject("OkB"));
            GameSession.RunFramesUntil(() => pool.itemsDic[1].level == level, "the strengthening's cache push");
        }
        // After the second run the saved levels are the ones it started from: 4 in the weapon
        // slot, not the first run's 3.
        Assert.Equal(new[] { 4, 0, 0, 0, 0, 0 }, SoulCtrl.Instance.oldEquipDetails);
        Assert.Equal(soul.id, game.server.Received<OneKeyStrengthenRequest>(Opcodes.REQUEST_ONEKEYSTRENTH).soulDbId);

        // One-key remove; with nothing worn the button sends nothing.
        var view = viewObject.AddComponent<EquipInfoView>();
        // The remove answer zeroes the soul's slots and the weapon's owner on the server, and the
        // pool must show both.
        GameSession.Call(view, "BtnClick", new GameObject("OneKeyRemoveBtn"));
        GameSession.RunFramesUntil(() => pool.herosDic[soul.id].equips == "0,0,0,0,0,0", "the remove's cache push");
        Assert.Equal((soul.id, 0L), (game.server.Received<OneKeyUninstallRequest>(Opcodes.REQUEST_ONEKEYREMOVE).soulDbId, pool.itemsDic[1].ownerId));
        // The map entry is replaced so the view sees empty slots; the second click then sends
        // nothing, leaving a single recorded remove.
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(pool.herosDic[soul.id]);
        GameSession.Call(view, "BtnClick", new GameObject("OneKeyRemoveBtn"));
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_ONEKEYREMOVE);
    }

    [Fact]
    public void FragmentsComposeIntoTheirEquipmentAndStonesComposeAndResolve()
    {
        using var game = new GameSession();
        var role = game.server.role;
        // Seeded stacks: 10 fragments of config 4001, 9 stones of config 23101 and one of 23503.
        role.items.Add(new CacheItem { id = 10, itemId = 4001, num = 10 });
        role.items.Add(new CacheItem { id = 11, itemId = 23101, num = 9 });
        role.items.Add(new CacheItem { id = 12, itemId = 23503, num = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        // The fragments are spent for a weapon; an exchange is accepted.
        game.server.Answer<UseItemRequest>(Opcodes.REQUEST_USEITEM, req =>
        {
            var weapon = new CacheItem { id = 20, itemId = 1001, num = 1, level = 1 };
            role.items.Add(weapon);
            // The fragment stack is pushed as removed (optType 3) and the new weapon, id 20, as
            // added (optType 1).
            return ServerAnswer.Reply(new UseItemResponse()).Cache(new CacheUnit { optType = 3, item = new CacheItem { id = req.id } }, new CacheUnit { optType = 1, item = weapon });
        });
        game.server.Answer<EquipStoneTransformRequest>(Opcodes.REQUEST_EQUIPSTONEEXCHAGE, req => ServerAnswer.Reply(new UseItemResponse()));

        // The fragment tab's fragment, its compose dialog built up to its first widget: its 10 fragments make one weapon.
        pool.packageModel.curBagTabType = BagTabType.fragment;
        var compose = (MainScene_HeChengConfirmPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_HeChengConfirmPanel];
        EngineLoop.Post(compose.OnEnable);
        EngineLoop.RunFrame();
        GameSession.Call(compose, "OnAddListener");
        compose.ShiYongBtnClick();
        GameSession.RunFramesUntil(() => pool.itemsDic.ContainsKey(20), "the weapon's cache push");
        var use = game.server.Received<UseItemRequest>(Opcodes.REQUEST_USEITEM);
        // All 10 fragments of stack 10 go out as one use.
        Assert.Equal((10L, 10), (use.id, use.num));
        Assert.False(pool.itemsDic.ContainsKey(10));

        // The stone exchange's script (its prefab is not here) on the stone tab's choice, stopped at its slider: 4 primary
        // stones compose into a middle one, and a top one resolves into 4 middle ones.
        var exchange = new GameObject("StrongFossilExchangePanel");
        exchange.SetActive(false);
        var stones = exchange.AddComponent<StrongFossilExchangePanel>();
        GameSession.Call(stones, "OnAddListener");
        var middle = StaticDataPool.Instance.configItemPool.GetConfigItemVo(23302).name;
        // Each pass sets the exchange type and the chosen stone, reinitialises the panel, clicks,
        // and waits until the tip count reaches the given total.
        foreach (var (type, item, tips) in new[] { (ExchangeType.Compose, 11L, 2), (ExchangeType.Resolve, 12L, 3) })
        {
            stones.type = type;
            pool.packageModel.strongFossilTabSelect = pool.itemsDic[item];
            EngineLoop.Post(stones.InitData);
            EngineLoop.RunFrame();
            GameSession.Call(stones, "BtnOnClick", new GameObject("exchangeBtn"));
            GameSession.RunFramesUntil(() => game.tips.Count() == tips, "the exchange's tip");
        }
        // The query is lazy and is read again at the end, so its count there also covers the click
        // on the strengthening screen.
        var sent = game.server.received.Where(r => r.code == Opcodes.REQUEST_EQUIPSTONEEXCHAGE).Select(r => (EquipStoneTransformRequest)r.request);
        // The request counts the stones given up: composing spends 4 of stack 11 for one of 23302,
        // and resolving spends the single 23503 for four, as the tips' 1 and 4 show.
        Assert.Equal(new[] { (11L, 23302, 4), (12L, 23302, 1) }, sent.Select(r => (r.bid_before, r.id_after, r.num)));
        Assert.Equal(new[] { GameTools.GetErrCodeText(8142), GameTools.GetErrCodeText(2210, "1" + middle), GameTools.GetErrCodeText(2210, "4" + middle) }, game.tips);

        // The strengthening screen's exchange button with no stone chosen in its tabs: a tip, and nothing is sent.
        var upgrade = (MainScene_UpgradeEquipPanel)SceneMgr.Instance.current.panels[PANEL_ID.MainScene_UpgradeEquipPanel];
        GameSession.Call(upgrade, "BtnExchange", new GameObject("goExchangeBtn"));
        Assert.Equal(GameTools.GetErrCodeText(3236), game.tips.Last());
        // Still only the loop's two exchanges, so the strengthening screen's button sent nothing.
        Assert.Equal(2, sent.Count());
    }
}
