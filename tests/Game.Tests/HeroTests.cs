/*
 * Drives the client's hero features end to end against the test server. Each test builds a
 * GameSession and seeds the server's role before Start and LogIn where the starting data matters.
 * It registers Answer handlers that turn a request into a reply with cache pushes, then acts as
 * the client's buttons would and runs frames until the pushed change shows in the client's
 * DataPool. Assertions check the client's state and the requests the server recorded. Patch is the
 * single update shape every soul-changing handler returns.
 */
using System.Linq;
using System.Reflection;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class HeroTests
{
    /// <summary>
    /// An empty reply (null body) carrying one optType 2 cache unit with a partial soul keyed by
    /// id; the tests then wait for that field to change on the client's copy of the soul.
    /// </summary>
    static ServerAnswer Patch(CacheSoul soul)
    {
        return ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 2, soul = soul });
    }

    [Fact]
    public void HeroLevelsUpRaisesASkillAndItsQualityAndRefactors()
    {
        // Created without Start so the role can be changed first; the login then sends the changed
        // soul and items to the client.
        using var game = new GameSession();
        var role = game.server.role;
        CacheSoul soul = role.souls[0];
        // Level 10 and the 20 items of 3001 are what the later refactor and quality-up steps need
        // to go through rather than be refused.
        soul.level = 10;
        role.items.Find(i => i.itemId == 3001).num = 20;
        game.Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        var cfg = StaticDataPool.Instance;
        game.server.Answer<UpSoulLvRequest>(Opcodes.REQUEST_UPSOULLV, req =>
            Patch(new CacheSoul { id = req.rsId, exp = soul.exp += cfg.configItemPool.GetConfigItemVo(role.items.Find(i => i.id == req.id).itemId).value1 }));
        // Pre-increment keeps the server soul in step and pushes the new level, so a skill at 0
        // arrives as 1, which the skill-up step waits for.
        game.server.Answer<SoulSkillUpRequest>(Opcodes.REQUEST_SOULSKILLUP, req => Patch(new CacheSoul { id = req.soulId, skill_lv_1 = ++soul.skill_lv_1 }));
        // Quality 2 becomes 3 here, the value the quality-up step waits for.
        game.server.Answer<RemouldSoulRequest>(Opcodes.REQUEST_REMOULDSOUL, req => Patch(new CacheSoul { id = req.id, quality = ++soul.quality }));
        // The roll is row refactor_num + 1's minimum; keeping the health roll adds it.
        var row = cfg.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(soul.refactor_num + 1);
        // Looked up once before any refactor, so both handlers use the first attempt's row even
        // after refactor_num has been raised; the roll pushes refactor_num 0 to 1 with the row's
        // minimums as prepared values.
        game.server.Answer<RefactorPreparedRequest>(Opcodes.REQUEST_REFACTOR_PREPARED, req =>
            Patch(new CacheSoul { id = req.soulDbId, refactor_num = ++soul.refactor_num, refactor_hp_prepared = row.health_min, refactor_atk_prepared = row.attack_min }));
        // Keeping commits only the health roll and zeroes both prepared values; the keep step
        // waits on refactor_hp_prepared reaching 0.
        game.server.Answer<RefactorRequest>(Opcodes.REQUEST_REFACTOR, req =>
            Patch(new CacheSoul { id = req.soulDbId, refactor_hp = row.health_min, refactor_hp_prepared = 0, refactor_atk_prepared = 0 }));

        // The client's copy, distinct from the server's soul; putting it in the model map is how
        // SoulCtrl and HeroRefactorView below find which hero they act on.
        CacheSoul hero = pool.herosDic[soul.id];
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(hero);
        // Level up: one experience potion (JingYanYaoShuiItem's send).
        Core.GGameMsgProcess.GetInstance().SendUpSoulLvPacket(hero.id, 2);
        // Polls frames until the pushed exp lands; the string only names what was awaited if it
        // never does.
        GameSession.RunFramesUntil(() => hero.exp > 0, "the level up's cache push");
        Assert.Equal(soul.exp, hero.exp);
        var levelUp = game.server.Received<UpSoulLvRequest>(Opcodes.REQUEST_UPSOULLV);
        // Item db id 2 is the one whose config value1 the handler added; one potion per send.
        Assert.Equal((soul.id, 2L, 1), (levelUp.rsId, levelUp.id, levelUp.num));

        // Skill up: the first skill's button.
        SoulCtrl.Instance.AskSkillLevelUp(1);
        GameSession.RunFramesUntil(() => hero.skill_lv_1 == 1, "the skill's cache push");
        var skill = game.server.Received<SoulSkillUpRequest>(Opcodes.REQUEST_SOULSKILLUP);
        Assert.Equal((soul.id, 1), (skill.soulId, skill.skillIdx));

        // Quality up: 20 fragments for quality 2 are there, so the confirm shows the gold it costs; its OK.
        SoulCtrl.Instance.AskGaiZao();
        ConfigHeroVo heroVo = cfg.configHeroPool.GetConfigHeroVo(hero.soulId);
        // The confirm text takes the config name and the second comma-separated entry of
        // remould_gold, looked up by soulId (config id) rather than the db id.
        Assert.Contains("confirm: " + GameTools.GetErrCodeText(8037, heroVo.name, heroVo.remould_gold.Split(',')[1]), game.log);
        // Calls the non-public OK handler by name, with null in place of the button argument.
        GameSession.Call(SoulCtrl.Instance, "request_reform", new object[] { null });
        GameSession.RunFramesUntil(() => hero.quality == 3, "the quality's cache push");
        Assert.Equal(soul.id, game.server.Received<RemouldSoulRequest>(Opcodes.REQUEST_REMOULDSOUL).id);

        // Refactor: the view's data, its refactor button, then the health roll kept.
        var viewObject = new GameObject("HeroRefactorView");
        // Inactive before AddComponent so Unity does not run the view's Awake or Start; the test
        // drives InitData and clicks itself.
        viewObject.SetActive(false);
        var view = viewObject.AddComponent<HeroRefactorView>();
        GameSession.Call(view, "InitData");
        // BtnOnClick picks its action from the passed object's name: "refactoringBtn" asks for a
        // roll.
        GameSession.Call(view, "BtnOnClick", new GameObject("refactoringBtn"));
        GameSession.RunFramesUntil(() => hero.refactor_num == 1, "the roll's cache push");
        Assert.Equal(soul.id, game.server.Received<RefactorPreparedRequest>(Opcodes.REQUEST_REFACTOR_PREPARED).soulDbId);
        // Reloaded so the view sees refactor_num 1 and the prepared values before the keep click.
        GameSession.Call(view, "InitData");
        // The name "lifeUpNum" selects keeping the health roll.
        GameSession.Call(view, "BtnOnClick", new GameObject("lifeUpNum"));
        GameSession.RunFramesUntil(() => hero.refactor_hp_prepared == 0, "the kept roll's cache push");
        var kept = game.server.Received<RefactorRequest>(Opcodes.REQUEST_REFACTOR);
        Assert.Equal((soul.id, (int)SoulRefactorAttributeType.Refactor_Left), (kept.soulDbId, kept.type));
        // The committed (non-prepared) attributes' first entry now holds the kept health roll.
        Assert.Equal(row.health_min, pool.getHeroRefactorAttribute(hero.id, false)[0]);
    }

    [Fact]
    public void HandbookListsOwnedHeroesFirstAndSwitchesAnOwnedOnesOutfit()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        game.server.Answer<FashionSoulRequest>(Opcodes.REQUEST_FashionSoul, req =>
        {
            CacheSoul soul = role.souls.Find(s => s.id == req.rsId);
            // 1 - fashion flips 0 and 1, and the assignment also updates the server's copy so a
            // second switch would flip back.
            return Patch(new CacheSoul { id = soul.id, fashion = soul.fashion = 1 - soul.fashion });
        });
        // The fighters' page: hero 101 is owned, 104 (of lower quality) is not.
        var page = (BookHeroListPanel)SceneMgr.Instance.current.panels[PANEL_ID.BookPanel_gedouPanel];
        // Builds the page's list from the pool; the expected order puts owned heroes before
        // unowned ones.
        page.InitModel();
        Assert.Equal(new[] { (101, true), (104, false) }, page.model.souls.Select(s => (s.soulId, s.isHas)));
        // The detail's outfit switch on the owned hero.
        BookSoulModel owned = page.model.souls[0];
        // The model holds the pool's own soul object, so the cache push is visible through it.
        Assert.Same(game.pool.herosDic[101], owned.dbSoul);
        owned.SwitchBaoYi(true);
        GameSession.RunFramesUntil(() => owned.isBaoYi, "the outfit's cache push");
        Assert.Equal(101L, game.server.Received<FashionSoulRequest>(Opcodes.REQUEST_FashionSoul).rsId);
    }

    [Fact]
    public void QualityUpAndRefactorAreRefusedWithoutWhatTheyNeed()
    {
        // Not started yet, so every refusal case below is part of the role the login sends.
        using var game = new GameSession();
        var role = game.server.role;
        role.diamond = 10;
        // Soul 102 in the assertions below is the one raised to the top quality here.
        role.souls[1].quality = SystemDataContant.soulMaxQuality;
        // 103 has used one attempt at level 5; 104 has 20 used; 105 shares 103's config soul with
        // no attempts but only 10 diamonds.
        role.souls.Add(new CacheSoul { id = 103, soulId = 103, level = 5, quality = 2, refactor_num = 1 });
        role.souls.Add(new CacheSoul { id = 104, soulId = 104, level = 100, quality = 1, refactor_num = 20 });
        role.souls.Add(new CacheSoul { id = 105, soulId = 103, level = 15, quality = 2 });
        role.souls.ForEach(s => s.equips = "0,0,0,0,0,0");
        game.Start().LogIn();
        game.EnterMainCity();
        // Empty answers are registered for both requests, yet none may arrive; the final assertion
        // checks none did.
        game.server.Answer<RemouldSoulRequest>(Opcodes.REQUEST_REMOULDSOUL, req => ServerAnswer.Reply(null));
        game.server.Answer<RefactorPreparedRequest>(Opcodes.REQUEST_REFACTOR_PREPARED, req => ServerAnswer.Reply(null));
        var viewObject = new GameObject("HeroRefactorView");
        viewObject.SetActive(false);
        var view = viewObject.AddComponent<HeroRefactorView>();
        // Points the detail model and the view at one hero, runs the ask, and returns the latest
        // tip or confirm line of the whole log, so each check relies on its ask adding one.
        string Refused(long soul, System.Action ask)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(game.pool.herosDic[soul]);
            GameSession.Call(view, "InitData");
            ask();
            return game.log.Last(l => l.StartsWith("tip: ") || l.StartsWith("confirm: "));
        }
        System.Action refactor = () => GameSession.Call(view, "BtnOnClick", new GameObject("refactoringBtn"));

        // Quality: 10 of the 20 fragments; already at the top quality.
        Assert.Equal("tip: " + GameTools.GetErrCodeText(8036), Refused(101, SoulCtrl.Instance.AskGaiZao));
        Assert.Equal("tip: " + GameTools.GetErrCodeText(8035), Refused(102, SoulCtrl.Instance.AskGaiZao));
        // Refactor: below cfg_const_client 58's level; level 5's attempt used, the next one at row 2's
        // level; all of cfg_refactoring_attribute's rows used; too few diamonds for const 60.
        Assert.Equal("tip: " + GameTools.GetErrCodeText(3110, "5"), Refused(101, refactor));
        // Soul 103 has its level-5 attempt used, so the tip names the next row's level.
        Assert.Equal("tip: " + GameTools.GetErrCodeText(3110, "10"), Refused(103, refactor));
        Assert.Equal("tip: " + GameTools.GetErrCodeText(3118), Refused(104, refactor));
        // Too few diamonds gives a confirm (text 10 with an empty argument), not a tip.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(10, ""), Refused(105, refactor));
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_REMOULDSOUL || r.code == Opcodes.REQUEST_REFACTOR_PREPARED);
    }

    [Fact]
    public void OutfitGoesOnOnlyAtItsLevelAndOffAlways()
    {
        using var game = new GameSession();
        var role = game.server.role;
        role.souls[0].fashion = 1;
        role.souls.Add(new CacheSoul { id = 104, soulId = 104, level = 1, quality = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        // Any outfit request gets fashion 0 pushed, so only a take-off request can satisfy the
        // wait.
        game.server.Answer<FashionSoulRequest>(Opcodes.REQUEST_FashionSoul, req => Patch(new CacheSoul { id = req.rsId, fashion = 0 }));
        var page = (BookHeroListPanel)SceneMgr.Instance.current.panels[PANEL_ID.BookPanel_gedouPanel];
        page.InitModel();
        BookSoulModel on = page.model.souls.Single(s => s.soulId == 101), locked = page.model.souls.Single(s => s.soulId == 104);
        // 104 needs level 10 for its outfit; 101's is on already; taking it off needs nothing.
        locked.SwitchBaoYi(true);
        on.SwitchBaoYi(true);
        on.SwitchBaoYi(false);
        GameSession.RunFramesUntil(() => !on.isBaoYi, "the outfit taken off");
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_FashionSoul);
        Assert.Equal(101L, game.server.Received<FashionSoulRequest>(Opcodes.REQUEST_FashionSoul).rsId);
    }

    [Fact]
    public void RefactorSuitAndTicketLookupsFindTheirRows()
    {
        using var game = new GameSession().Start().LogIn();
        var cfg = StaticDataPool.Instance;
        // A row for each refactor a soul of the top refactor level has (HeroRefactorView.cs:146-150, 325, 339).
        uint attempts = GameTools.GetSoulRefactorSurplusNum(new CacheSoul { level = GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_END_LEVEL) });
        Assert.Equal((int)attempts, cfg.configRefactoringAttributePool._datapool.Count);
        Assert.All(Enumerable.Range(1, (int)attempts), n => Assert.NotNull(cfg.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(n)));
        // The refactor ticket's item (HeroRefactorView.cs:370).
        Assert.NotNull(cfg.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_DRAW_ITEM_ID)));
        // A bonus row for each tier of 2 to 6 pieces of every suit (EquipInfoView.cs:858, 864).
        foreach (Cfg_Suit_Equip suit in cfg.configSuitEquipPool._datapool)
            Assert.All(Enumerable.Range(2, SystemDataContant.maxSoulEquipNum - 1), n => Assert.NotNull(cfg.configSuitEquipProPool.GetStateDataVoById(suit.id, n)));
    }

    [Fact]
    public void RoleTakesAHerosAvatarAndAnEarnedHeadFrameButNotTheFrameInUse()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var role = game.server.role;
        // Both frames of cfg_headframe earned; a change is the avatar's soul, or the frame.
        var frames = StaticDataPool.Instance.staticHeadFramePool._datapool;
        var earned = new GetHeadframesResponse();
        // num equal to max_num on every frame marks each one earned.
        earned.unit.AddRange(frames.Select(f => new TaskUnit { id = f.id, num = 1, max_num = 1 }));
        game.server.Answer<GetHeadframesRequest>(Opcodes.REQUEST_HEADFRAME, req => ServerAnswer.Reply(earned));
        // A nonzero rsId means an avatar change, pushed as that soul's config soulId; otherwise
        // only the frame is pushed.
        game.server.Answer<ChangeAvatarRequest>(Opcodes.REQUEST_CHANGEAVATAR, req => ServerAnswer.Reply(null).Cache(new CacheUnit { optType = 2, roler = req.rsId != 0
            ? new CacheRoler { avatarId = role.souls.Find(s => s.id == req.rsId).soulId } : new CacheRoler { headframe = req.headframe } }));

        // The settings' frame screen (its close button stands in) asks for the frames; frame 2's row
        // as ShowView makes it from the reply, clicked twice: the second time it is in use.
        var screenObject = new GameObject("TouxiangtihuanPanel");
        screenObject.SetActive(false);
        var screen = screenObject.AddComponent<TouxiangtihuanPanel>();
        screen.btnClose = new GameObject("btnClose");
        // Start sends the frames request; its reply is then read from the private res field by
        // reflection.
        GameSession.Call(screen, "Start");
        FieldInfo reply = typeof(TouxiangtihuanPanel).GetField("res", BindingFlags.Instance | BindingFlags.NonPublic);
        GameSession.RunFramesUntil(() => reply.GetValue(screen) != null, "the frames");
        var rowObject = new GameObject("touxiangtiaoK");
        rowObject.SetActive(false);
        var row = rowObject.AddComponent<touxiangtiaoK>();
        // Any exception Create throws is caught and ignored, so the test goes on to the clicks.
        Record.Exception(() => row.Create(frames[1], (GetHeadframesResponse)reply.GetValue(screen)));
        GameSession.Call(row, "BtnClick", rowObject);
        // Waits for the first frame change to finish; the second click finds the frame in use and
        // sends nothing.
        GameSession.RunFramesUntil(() => !UnitySingleton<NetworkManager>.Instance.isWaiting, "the frame's reply");
        GameSession.Call(row, "BtnClick", rowObject);

        // The handbook detail of owned hero 101: its avatar button.
        var page = (BookHeroListPanel)SceneMgr.Instance.current.panels[PANEL_ID.BookPanel_gedouPanel];
        page.InitModel();
        var detail = (BookSoulDetialPanel)SceneMgr.Instance.current.panels[PANEL_ID.BookSoulDetialPanel];
        detail.model = page.model.souls[0];
        // Listeners are wired by hand, then the "shezhiB" click sends the avatar change for hero
        // 101.
        GameSession.Call(detail, "OnAddListener");
        GameSession.Call(detail, "BtnClick", new GameObject("shezhiB"));
        GameSession.RunFramesUntil(() => game.tips.Any(), "the avatar's reply");
        Assert.Equal((101, frames[1].id), (game.pool.roleInfo.avatarId, game.pool.roleInfo.headframe));
        // Exactly one tip: only the avatar change shows the success text.
        Assert.Equal(GameTools.GetErrCodeText(CODE.FASHION_CHANFGE_SUCCESS), game.tips.Single());
        // Two change requests in order: the frame (rsId 0), then the avatar (headframe 0).
        Assert.Equal(new[] { (frames[1].id, 0L), (0, 101L) }, game.server.received.Where(r => r.code == Opcodes.REQUEST_CHANGEAVATAR)
            .Select(r => (ChangeAvatarRequest)r.request).Select(r => (r.headframe, r.rsId)));
    }

    [Fact]
    public void HeroModelCacheGivesHeroOneItsOwnBundleAfterHeroTen()
    {
        using var game = new GameSession().Start().LogIn();
        var pool = Singleton<HeroResUnitPool>.Instance;
        pool.Init();
        // The battle's model loads (ResourcesInstantiateManager.cs:125): hero 10, then hero 1.
        CyraNia.Resource.ResourceUnit ten = pool.LoadHeroRes(10);
        CyraNia.Resource.ResourceUnit one = pool.LoadHeroRes(1);
        Assert.NotSame(ten, one);
        Assert.Equal(GameTools.GetArrStringToString(ResourcePath.Model.Hero.prePath, "/", "1"), one.mPath);
        Assert.Same(one, pool.LoadHeroRes(1));
    }
}
