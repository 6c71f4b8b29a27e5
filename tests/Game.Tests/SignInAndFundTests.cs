/*
 * Exercises the daily sign-in, the growth fund, the equipment resolve and the battle map's tap
 * check. Each screen test logs in, enters the main city and registers the answer for a numbered
 * request. It then calls the panel or a bare row script as a tap would, and runs frames until the
 * reply and its cache push change the pool or a panel. The battle-map test needs no login: it
 * builds the map, army, level and background objects itself and reads the log.
 */
using System.Collections;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

/// <summary>Jobs 19 (daily sign-in) and 22 (growth fund), the equipment resolve, and the battle map's tap check.</summary>
public class SignInAndFundTests
{
    /// <summary>
    /// Returns the scene that entering the main city makes current, so its panels can be looked up
    /// by id.
    /// </summary>
    static BaseScene MainCity(GameSession game)
    {
        game.EnterMainCity();
        return Singleton<SceneMgr>.Instance.current;
    }

    /// <summary>A spawned row's script on an inactive object: its prefab's widgets are not here.</summary>
    static T Row<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    [Fact]
    public void DailySignInSignsTheChosenDayAndItsReplyShowsTheDaysReward()
    {
        using var game = new GameSession().Start().LogIn();
        BaseScene scene = MainCity(game);
        var panel = (QianDaoPanel)scene.panels[PANEL_ID.WEALPANEL_QianDao];
        var rows = GameMain.Instance.staticDataPool.configSignInPool.getList();
        // GetDays gives one object[] per table row: the panel, a SignInVo and the day number
        // counted from 1.
        ArrayList days = panel.GetDays();
        Assert.Equal(rows.Count, days.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            object[] args = (object[])days[i];
            var vo = (SignInVo)args[1];
            Assert.Equal(new object[] { panel, rows[i], i + 1 }, new[] { args[0], vo.cfgSign, args[2] });
            // The day's reward is the first entry parsed from its row's reward string, compared
            // member by member with strict matching.
            Assert.Equivalent(NGUITools.ParseArrayList(NGUITools.ParseReward(rows[i].reward))[0], vo.reward, true);
        }
        // The server records the requested type as the signed day and pushes it with signIned set.
        game.server.Answer<SignInRequest>(130, req => ServerAnswer.Reply(new SignInResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { signInDays = req.type, signIned = true } }));

        // Day 2 is tapped (SignItem.InitModel's arguments), then the sign button.
        object[] second = (object[])days[1];
        // Entry 1 of the days is day 2. Its arguments are copied into the row the way
        // SignItem.InitModel sets them.
        SignItem day = Row<SignItem>("qiandaokuang");
        day.panel = panel;
        day.model = (SignInVo)second[1];
        day.indexDay = (int)second[2];
        day.OnBtnClick(day.gameObject);
        // The panel's click handler gets a new GameObject with the sign button's name.
        panel.OnBtnClick(new GameObject("qiandaoB"));
        var rewardPanel = (Vip_QianDaoPanel)scene.panels[PANEL_ID.WEALPANEL_VipQianDao];
        // The reply's handling fills the VIP sign-in reward panel, so its reward stops being null.
        GameSession.RunFramesUntil(() => rewardPanel.reward != null, "the sign-in's reply");

        Assert.Equal(2, game.server.Received<SignInRequest>(130).type);
        Assert.True(game.pool.roleModel.signIned);
        Assert.Equal(2, game.pool.roleModel.signInDays);
        Assert.Same(day.model.reward, rewardPanel.reward);
        Assert.Equal(day.model.cfgSign.vip_lv, rewardPanel.needVipLevel);
        // For day 2's row the test expects state signNoVip.
        Assert.Equal(QianDao_HuoDeState.signNoVip, rewardPanel.state);
    }

    [Fact]
    public void GrowthFundIsBoughtThenAReturnIsClaimedAndItsItemShowsItClaimed()
    {
        using var game = new GameSession();
        // Level and diamonds are set before Start and LogIn, so the logged-in role has them.
        game.server.role.level = 10;
        game.server.role.diamond = 2000;
        game.Start().LogIn();
        BaseScene scene = MainCity(game);
        var fund = (JiJinPanel)scene.panels[PANEL_ID.WEALPANEL_JiJin];
        var buy = (JiJinBuyPanel)scene.panels[PANEL_ID.WEALPANEL_JiJin_Buy];
        // The fund screen as its OnEnable leaves it, short of the prefab's widgets: its model and handlers.
        fund.model = new JinModel();
        GameSession.Call(fund, "OnAddListener");
        // Request 133 deducts the chosen fund row's diamonds from the server role and pushes the
        // new total. The reply names the fund bought.
        game.server.Answer<BuyGrowFundRequest>(133, req => ServerAnswer.Reply(new BuyGrowFundResponse { growFundBought = req.id })
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { diamond = game.server.role.diamond -= GameMain.Instance.staticDataPool.configGrowFundPool._datapool.Find(f => f.id == req.id).diamond } }));
        // Request 134, the return claim, gets an empty reply with no cache push.
        game.server.Answer<RecGrowFundRequest>(134, req => ServerAnswer.Reply(null));

        GrowFundItem row = Row<GrowFundItem>("goumaiJJ");
        // The first fund row is offered as buyable, as the buy panel's row would show it.
        row.model = new GrowFunModel { funVo = GameMain.Instance.staticDataPool.configGrowFundPool._datapool[0], canBuy = true };
        buy.OnOngoumaiBClick(row);
        // The wait covers both the bought flag and the diamond push.
        GameSession.RunFramesUntil(() => fund.model.isBuyJiJin && game.pool.roleModel.diamond == game.server.role.diamond, "the bought fund");
        Assert.Equal(row.model.funVo.id, game.server.Received<BuyGrowFundRequest>(133).id);
        Assert.Equal(row.model.funVo.id, game.pool.acountInfo.growFundBought);
        FundVo first = fund.model.funds[0];
        // After the buy, the first return can be claimed but has not been.
        Assert.Equal(FundVo.State.canGetNotUse, first.curState);

        FundItem item = Row<FundItem>("wealUnitPanel");
        item.panel = fund;
        item.fundVo = first;
        item.OnGetBClick(null);
        // The empty reply alone is enough to move the return to its claimed state.
        GameSession.RunFramesUntil(() => first.curState == FundVo.State.canGetAleadyUse, "the claimed return");
        Assert.Equal(first.cfgFundRewardVo.id, game.server.Received<RecGrowFundRequest>(134).id);
        Assert.Same(first, fund.fundvo);
        // The panel keeps the claimed fund and records its rewardPrice as the amount got.
        Assert.Equal(first.rewardPrice, fund.model.curGetNum);
    }

    [Fact]
    public void EquipmentResolveSellsTheChosenQualitysUnwornEquipment()
    {
        using var game = new GameSession().Start().LogIn();
        var panel = (EquipResolvePanel)MainCity(game).panels[PANEL_ID.Equip_ResolvePanel];
        PackageModel model = game.pool.packageModel;
        var green = model.groupEquipByQuality(QualityType.GREEN);
        // An empty green group would let the resolve checks pass with nothing sold.
        Assert.NotEmpty(green);
        // Request 31 removes each sold item from the pool with an optType 3 push.
        game.server.Answer<SellItemRequest>(31, req => ServerAnswer.Reply(null)
            .Cache(req.item.Select(i => new CacheUnit { optType = 3, item = new CacheItem { id = i.id } }).ToArray()));

        // ChooseQuality toggles. The first call marks every green item, the second clears the
        // marks, and the third marks them again for SendResolve.
        panel.ChooseQuality(QualityType.GREEN);
        Assert.Equal(green.Count, model.resolveNum);
        panel.ChooseQuality(QualityType.GREEN);
        Assert.False(model.isGreenResolve);
        Assert.Empty(model.resolvePack);
        panel.ChooseQuality(QualityType.GREEN);
        panel.SendResolve();
        GameSession.RunFramesUntil(() => !game.pool.itemsDic.ContainsKey(green[0].id), "the resolved equipment's removal");
        // The sent list must be the green group's ids and counts, in the group's order.
        Assert.Equal(green.Select(e => (e.id, e.num)), game.server.Received<SellItemRequest>(31).item.Select(i => (i.id, i.num)));
    }

    [Fact]
    public void BattleMapRefusesATapOutsideItsPolygon()
    {
        using var game = new GameSession();
        // The polygon is the square from (0, 0) to (10, 10).
        new GameObject("map").AddComponent<PolyNav2D>().polygon = new[] { new Vector2(0, 0), new Vector2(10, 0), new Vector2(10, 10), new Vector2(0, 10) };
        new GameObject("army").AddComponent<ArmyManager>();
        new GameObject("level").AddComponent<CurLevelManager>().isStop = true;
        BgControl bg = new GameObject("bg").AddComponent<BgControl>();

        // x = 20 lies outside the square, so the out-of-range line is logged.
        bg.UseCurSelectMotherShipSkill(new Vector2(20, 5));
        Assert.Equal("超出范围 !?", game.log.Last());
        // (5, 5) is inside, so the tap passes the polygon check and a different line is logged.
        bg.UseCurSelectMotherShipSkill(new Vector2(5, 5));
        Assert.Equal("当前有英雄在放大招呢!?", game.log.Last());
    }
}
