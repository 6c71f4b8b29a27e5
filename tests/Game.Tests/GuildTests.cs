/*
 * Tests the guild features: each test logs a GameSession into the main city, scripts the fake
 * server's answer for every opcode it expects, and then drives the client through message senders
 * and panel handlers. An answer is a reply, optionally with a cache unit (optType 2, carrying role
 * fields such as union_id and union_job) and pushes. Replies are handled as frames run, so each
 * step waits with RunFramesUntil on a field that the reply changes. Button handlers get a fresh
 * GameObject whose name picks the button. The checks cover the requests the server received, the
 * role and guild model fields, and the tips shown, in order.
 */
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;
using Xunit;

public class GuildTests
{
    [Fact]
    public void GuildApplyCreateAndDonate()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var pool = game.pool;
        // Result 2 leaves the role's guild fields alone; only the create's cache below sets them,
        // and the wait watches union_id for that.
        server.Answer<ApplyUnionRequest>(Opcodes.REQUEST_GUILD_APPLY, req => ServerAnswer.Reply(new ApplyUnionResponse { union_id = req.union_id, result = 2 }));
        // The create's cache makes the role leader (job 1) of guild 90 under the requested name,
        // the values that the wait and the last check read.
        server.Answer<CreateUnionRequest>(Opcodes.REQUEST_GUILD_CREATE, req => ServerAnswer.Reply(new CreateUnionReponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { union_id = 90, union_job = 1, union_name = req.name } }));
        // Mirrors the donation on the server: the row for the requested type gives the gold taken
        // and the donate points, and the cache sends the role's new gold and union_donate; with a
        // donate_gold of 100 and 1000 gold, the client would end on 900.
        server.Answer<MemberDonateRequest>(Opcodes.REQUEST_GUILD_MEMBER_DONATE, req =>
        {
            var donate = Singleton<StaticDataPool>.Instance.configUnionDonatePool.GetStaticDataVo(req.type);
            server.role.gold -= donate.donate_gold;
            return ServerAnswer.Reply(new MemberDonateReponse { type = req.type, reward = new CommonReward() })
                .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { gold = server.role.gold, union_donate = donate.donate } });
        });
        // Answers the info request that the donation's reply sets off; the wait below sees
        // mineGuildInfo replaced by this reply.
        server.Answer<GetUnionInfoRequest>(Opcodes.REQUEST_GUILD_INFO, req => ServerAnswer.Reply(new GetUnionInfoReponse { id = 90, name = "Stars", level = 1 }));
        var msg = Core.GGameMsgProcess.GetInstance();

        // An application that waits for the guild's answer changes nothing; creating a guild makes the role its leader.
        msg.SendApplyMessage(77, true);
        msg.SendCreateGuildMessage("Stars", 3);
        GameSession.RunFramesUntil(() => pool.roleInfo.union_id == 90, "the new guild");
        var apply = server.Received<ApplyUnionRequest>(Opcodes.REQUEST_GUILD_APPLY);
        Assert.Equal((77L, true), (apply.union_id, apply.is_apply));
        var create = server.Received<CreateUnionRequest>(Opcodes.REQUEST_GUILD_CREATE);
        Assert.Equal(("Stars", 3), (create.name, create.emblem_id));
        // Exactly one tip comes out of the two replies, the text of code 3177.
        Assert.Equal(GameTools.GetErrCodeText(3177), game.tips.Single());
        Assert.Equal((1, "Stars"), (pool.roleInfo.union_job, pool.roleModel.union_name));

        // A gold donation: the reply's tip names what it gave, and the guild's info is asked for again.
        int gold = pool.roleModel.gold;
        var info = pool.mGuildManager.mGuildModel.mineGuildInfo;
        msg.SendMemberDonateMessage(1);
        GameSession.RunFramesUntil(() => pool.mGuildManager.mGuildModel.mineGuildInfo != info, "the guild's info");
        var row = Singleton<StaticDataPool>.Instance.configUnionDonatePool.GetStaticDataVo(1);
        Assert.Equal(1, server.Received<MemberDonateRequest>(Opcodes.REQUEST_GUILD_MEMBER_DONATE).type);
        Assert.Equal(gold - row.donate_gold, pool.roleModel.gold);
        Assert.Equal(row.donate, pool.roleInfo.union_donate);
        // The donation tip fills text 2062 with the row's union_money and donate values.
        Assert.Equal(GameTools.GetErrCodeText(2062, row.union_money.ToString(), row.donate.ToString()), game.tips.Last());
        Assert.Equal("Stars", pool.mGuildManager.mGuildModel.mineGuildInfo.name);
    }

    [Fact]
    public void GuildResourceWarStartsFromTheCaptainsAttack()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var guild = Singleton<GuildModel>.Instance;
        // The ready reply lists the role itself as the only attacker, with soul 101.
        server.Answer<ReadyWarResponse>(Opcodes.REQUEST_GUILD_READY_BATTLE, req =>
        {
            var ready = new ReadyWarResponse { war_id = req.war_id, name = "Target" };
            ready.attack_roles.Add(new AttackRole { role_id = server.role.id, role_name = server.role.name, souls = { new AttackSoul { pid = 101 } } });
            return ServerAnswer.Reply(ready);
        });
        // The start: the defenders' souls and slots, pushed to every attacker.
        server.Answer<StartWarRequest>(Opcodes.REQUEST_GUILD_START_WAR, req => ServerAnswer.Reply(null)
            .Push(Opcodes.RESPONSE_GUILD_START_READY_WAR, new PushWarReady
            {
                atk_crystal = 30, def_crystal = 40, soul_speed = 1.5f,
                def_souls = { new WarSoul { pid = 9001, sid = 102 } },
                def_pos = { new WarPos { idx = 4, soul_pid = 9001 }, new WarPos { idx = 5, soul_pid = 0 } },
            }));

        // The select-hero dialog put soul 101 in the first slot; the defender list's attack button asked to attack war 55.
        guild.InitResWarData();
        guild.SetPkLeftPlayerData(0, new com.lorlatra.battlemodule.PkData { dbID = 101, heroID = 101 });
        guild.SavePkData();
        // The wait watches readyBattleInfo for a new object, which the ready reply provides.
        var before = guild.readyBattleInfo;
        Core.GGameMsgProcess.GetInstance().SendReadyBattleMessage(55);
        GameSession.RunFramesUntil(() => guild.readyBattleInfo != before, "the war's attackers");
        Assert.Equal(55, server.Received<ReadyWarResponse>(Opcodes.REQUEST_GUILD_READY_BATTLE).war_id);

        // The war screen's attack button starts the war; the push sets up the fight against the defenders.
        var war = (GuildResWarInfoPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel];
        // The war info panel's attack button sends the start request, and the pushed setup moves
        // the game to the GuildResWar level state.
        war.BtnClick(new UnityEngine.GameObject("attakBtn"));
        GameSession.RunFramesUntil(() => GameSession.State() == GameStateManager.LevelState.GuildResWar.ToString(), "the resource war");
        var fight = game.pool.shareFightData.readyFightModel;
        // Tracing the push: slot 4 holds pid 9001, whose defender entry has sid 102, which gives
        // one enemy (102, 4); slot 5, with pid 0, yields no enemy.
        Assert.Equal((102, 4), (fight.enemyMatrix.Single().soulId, fight.enemyMatrix.Single().pos));
        Assert.Equal(17, fight.mapIndex);
        // The crystals stay as pushed, while soul_speed 1.5 is checked as 15, ten times the pushed
        // value.
        Assert.Equal((30, 40, 15f), (guild.atkCrystalNum, guild.defCrystalNum, guild.soulSpeed));
        // attakeRoles is keyed by role id and keeps the soul pids from the ready reply.
        Assert.Equal(new long[] { 101 }, guild.attakeRoles[server.role.id].souls);
    }

    [Fact]
    public void CreateGuildChecksEmblemAndLevelFirstAndNewEmblemsCostDiamonds()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        // Only the emblem reset is answered; the create request is never expected to reach the
        // server.
        server.Answer<ResetUnionEmblemRequest>(Opcodes.REQUEST_RESET_UNION_EMBLEM, req => ServerAnswer.Reply(new ResetUnionEmblemResponse()));
        var panel = (CreateGuildPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Create_Panel];
        var create = new UnityEngine.GameObject("chuangjian");

        // No emblem picked, then an emblem but the role's level below constant 25's.
        panel.BtnClick(create);
        panel.emblemId = 3;
        // With emblem 3 the level check runs next and fails with tip 2048, which names the
        // required level.
        panel.BtnClick(create);
        // The diamonds cover constant 82: the next page of emblems.
        panel.BtnClick(new UnityEngine.GameObject("btn_reset_emblem"));
        GameSession.RunFramesUntil(() => panel.emblemClickNums == 1, "the next emblems");
        // The required level is read from the client constants, so the expected tip text matches
        // what the panel built.
        var level = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GUILD_CREATE_LIMIT_LEVEL).value;
        Assert.Equal(new[] { GameTools.GetErrCodeText(3180), GameTools.GetErrCodeText(2048, level.ToString()), GameTools.GetErrCodeText(3178) }, game.tips);
        // The reset is the only request, so both create clicks were stopped on the client.
        Assert.Equal(new[] { Opcodes.REQUEST_RESET_UNION_EMBLEM }, server.received.Select(r => r.code));
    }

    [Fact]
    public void GuildListSearchRandomListJoinAndLeave()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var pool = game.pool;
        var guild = pool.mGuildManager.mGuildModel;
        // State 4 is what makes a row's button a join, and message_id 7 is what that join sends
        // with it.
        var stars = new SimpleUnionUnit { id = 90, name = "Stars", state = 4, message_id = 7, member_num = 3, member_maxNum = 20 };
        server.Answer<GetUnionListRequest>(Opcodes.REQUEST_GUILD_LIST, req => ServerAnswer.Reply(new GetUnionListReponse { page = req.page, unit = { stars } }));
        // The search matches the name exactly; any other text gets UNION_FAILURE, which the client
        // shows as tip 2064.
        server.Answer<SearchUnionRequest>(Opcodes.REQUEST_GUILD_SEARCH, req => ServerAnswer.Reply(req.name_or_id == stars.name
            ? new SearchUnionReponse { unit = stars } : new SearchUnionReponse { result = UnionResult.UNION_FAILURE }));
        server.Answer<GetRandomUnionListRequest>(Opcodes.REQUEST_GUILD_RANDOM_LIST, req => ServerAnswer.Reply(new GetRandomUnionListReponse { unit = { stars } }));
        // Joined at once (result 1) as a member (job 4); leaving drops the guild.
        server.Answer<ApplyUnionRequest>(Opcodes.REQUEST_GUILD_APPLY, req => ServerAnswer.Reply(new ApplyUnionResponse { union_id = req.union_id, result = 1 })
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { union_id = req.union_id, union_job = 4, union_name = stars.name } }));
        // The exit's cache resets union_id and union_job to 0.
        server.Answer<ExitUnionRequest>(Opcodes.REQUEST_GUILD_EXIT, req => ServerAnswer.Reply(new ExitUnionReponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { union_id = 0, union_job = 0 } }));
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var guildPanel = (GuildPanel)panels[PANEL_ID.GuildPanel];
        // Taken first, so the wait can see the random list replaced.
        var random = guild.guildRandomList;

        // The list's first page as it opens, a search for a name not found and one for the guild, the random list's button.
        var list = (GuildListPanel)panels[PANEL_ID.Guild_noJoin_Panel];
        // OnEnable asks for page 1 of the list.
        list.OnEnable();
        GGameMsgProcess.GetInstance().SendSearchGuildMessage("Nobody");
        GGameMsgProcess.GetInstance().SendSearchGuildMessage(stars.name);
        list.BtnClick(new GameObject("randomGuild"));
        // The wait is on the random list, the last of the four requests; the page, the search
        // results and the tip are checked after it.
        GameSession.RunFramesUntil(() => guild.guildRandomList != random, "the random list");
        Assert.Equal(1, server.Received<GetUnionListRequest>(Opcodes.REQUEST_GUILD_LIST).page);
        // guildDic keeps each page's units under its page number.
        Assert.Equal((1, 90L), (guild.currentPage, guild.guildDic[1].Single().id));
        Assert.Equal(GameTools.GetErrCodeText(2064), game.tips.Single());
        Assert.Equal(90, guild.searchedGuild.id);
        Assert.Equal(90, guild.guildRandomList.Single().id);

        // A row's join button (state 4) joins with its message id; the reply shows the role's guild.
        var row = new GameObject("guild");
        // Unity runs no Awake or OnEnable on a component added to an inactive object, so the item
        // keeps only the model set by hand.
        row.SetActive(false);
        var item = row.AddComponent<GuildListItem>();
        item.model = guild.guildRandomList[0];
        // Calls the item's BtnClick by name with a "join" object, as the row's button would.
        GameSession.Call(item, "BtnClick", new GameObject("join"));
        // The reply switches the guild panel's default view to the role's own guild.
        GameSession.RunFramesUntil(() => guildPanel.default_panelId == PANEL_ID.Guild_mine_Panel, "the role's guild");
        var apply = server.Received<ApplyUnionRequest>(Opcodes.REQUEST_GUILD_APPLY);
        Assert.Equal((90L, true, 7L), (apply.union_id, apply.is_apply, apply.message_id));
        Assert.Equal((90L, 4), (pool.roleInfo.union_id, pool.roleInfo.union_job));

        // The management screen's leave confirm's OK: the guild list again, without the guild's name.
        ((GuildGuanliPanel)panels[PANEL_ID.Guild_guanli_Panel]).SendExitMessage(null);
        GameSession.RunFramesUntil(() => guildPanel.default_panelId == PANEL_ID.Guild_noJoin_Panel, "the guild list");
        Assert.Equal(Opcodes.REQUEST_GUILD_EXIT, server.received.Last().code);
        // The name is checked empty even though the exit's cache names only union_id and
        // union_job.
        Assert.Equal((0L, ""), (pool.roleInfo.union_id, pool.roleInfo.union_name));
    }

    [Fact]
    public void GuildLeaderRenamesSetsTheJoinLevelAndTheNoticeAndDismisses()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var pool = game.pool;
        server.Answer<ChangeUnionNameRequest>(Opcodes.REQUEST_GUILD_CHANGE_NAME, req => ServerAnswer.Reply(new ChangeUnionNameReponse { name = req.name }));
        server.Answer<ChangeJoinRuleRequest>(Opcodes.REQUEST_GUILD_CHANGE_JOIN_RULE, req => ServerAnswer.Reply(new ChangeJoinRuleReponse { level = req.level }));
        server.Answer<ChangeUnionNoticeRequest>(Opcodes.REQUEST_GUILD_CHANGE_NOTICE, req => ServerAnswer.Reply(new ChangeUnionNoticeReponse { notice = req.notice }));
        server.Answer<DismissUnionRequest>(Opcodes.REQUEST_GUILD_DISMISS, req => ServerAnswer.Reply(new DismissUnionReponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { union_id = 0, union_job = 0 } }));
        // The role leads guild 90 alone, as the guild's info reply and the management screen's view have it.
        pool.roleInfo.union_id = 90;
        pool.roleInfo.union_job = 1;
        var info = pool.mGuildManager.mGuildModel.mineGuildInfo = new GetUnionInfoReponse { id = 90, name = "Stars", level = 1, member_num = 1, limit_level = 20 };
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var manage = (GuildGuanliPanel)panels[PANEL_ID.Guild_guanli_Panel];
        // The panel edits info in place, so the changes to the name, join level and notice land on
        // this object.
        manage.model = info;

        // The input dialogs' OK: a new name, a join level out of range and one in it, a notice.
        manage.SendChangeNameMessage("Moons");
        // 101 is out of range, so no join-rule request goes out for it; only 30 is sent.
        manage.SendChangeRuleMessage("101");
        manage.SendChangeRuleMessage("30");
        manage.SendChangenoticeMessage("Welcome");
        // Waits for the notice, the last request sent, before checking all three requests.
        GameSession.RunFramesUntil(() => info.notice == "Welcome", "the notice");
        Assert.Equal(new[] { Opcodes.REQUEST_GUILD_CHANGE_NAME, Opcodes.REQUEST_GUILD_CHANGE_JOIN_RULE, Opcodes.REQUEST_GUILD_CHANGE_NOTICE }, server.received.Select(r => r.code));
        Assert.Equal(("Moons", 30), (server.Received<ChangeUnionNameRequest>(Opcodes.REQUEST_GUILD_CHANGE_NAME).name, server.Received<ChangeJoinRuleRequest>(Opcodes.REQUEST_GUILD_CHANGE_JOIN_RULE).level));
        Assert.Equal(("Moons", "Moons", 30), (info.name, pool.roleInfo.union_name, info.limit_level));
        Assert.Equal(new[] { 2072, 2058, 2059, 2061 }.Select(id => GameTools.GetErrCodeText(id)), game.tips);

        // The dismiss button's confirm, its OK: the guild list again.
        manage.BtnClick(new GameObject("dissolveGuild"));
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(2108), game.log.Last(l => l.StartsWith("confirm: ")));
        // The confirm's OK, called directly; the dismiss reply's cache clears the role's guild.
        manage.SendDismisseMessage(null);
        var guildPanel = (GuildPanel)panels[PANEL_ID.GuildPanel];
        GameSession.RunFramesUntil(() => guildPanel.default_panelId == PANEL_ID.Guild_noJoin_Panel, "the guild list");
        Assert.Equal(Opcodes.REQUEST_GUILD_DISMISS, server.received.Last().code);
        Assert.Equal(0, pool.roleInfo.union_id);
    }

    [Fact]
    public void GuildMembersJobsChangeKickInviteAndApplicationsAnswered()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var guild = game.pool.mGuildManager.mGuildModel;
        // Bob is the leader (job 1) and Ann has job 3, at index 1 of the list.
        server.Answer<GetUnionMemberListRequest>(Opcodes.REQUEST_GUILD_MEMBER_LIST, req => ServerAnswer.Reply(new GetUnionMemberListReponse
        {
            unit = { new UnionMemberUnit { id = 31, name = "Bob", job = 1 }, new UnionMemberUnit { id = 32, name = "Ann", job = 3 } },
        }));
        // Demote (2) and promote (1) answer with the member's new job, a kick (0) with job 0.
        int job = 3;
        server.Answer<OperateMemberJobRequest>(Opcodes.REQUEST_GUILD_OPERATE_MEMBER_JOB, req => ServerAnswer.Reply(new OperateMemberJobReponse
        {
            operate = req.operate,
            unit = { new UnionMemberUnit { id = req.id, job = job = req.operate == 2 ? job + 1 : req.operate == 1 ? job - 1 : 0 } },
        }));
        server.Answer<InviteRoleRequest>(Opcodes.REQUEST_GUILD_INVITE, req => ServerAnswer.Reply(new InviteRoleReponse()));
        server.Answer<GetUnionMessageListRequest>(Opcodes.REQUEST_GUILD_MESSAGE, req => ServerAnswer.Reply(new GetUnionMessageListResponse
        {
            unit = { new MessageUnit { id = 5, message_type = 1, union_or_role_name = "Eve" }, new MessageUnit { id = 6, message_type = 1, union_or_role_name = "Fay" } },
        }));
        server.Answer<HandleApplyMessageRequest>(Opcodes.REQUEST_GUILD_HANDLE_APPLY, req => ServerAnswer.Reply(new HandleApplyMessageResponse { message_id = req.message_id }));
        // The role is guild 90's vice leader.
        game.pool.roleInfo.union_id = 90;
        game.pool.roleInfo.union_job = 2;
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        var before = guild.memberList;
        // Enabling the member panel asks for the member list.
        panels[PANEL_ID.Guild_Member_Panel].OnEnable();
        GameSession.RunFramesUntil(() => guild.memberList != before, "the members");

        // The operate panel on Ann (a member row's button sets her), its confirms' OK: demote, promote, kick.
        var go = new GameObject("GuildMemberOperatePanel");
        // Inactive, so Unity runs no Awake or OnEnable; InitData is called by hand once memberUnit
        // is set.
        go.SetActive(false);
        var operate = go.AddComponent<GuildMemberOperatePanel>();
        guild.memberUnit = guild.memberList[1];
        GameSession.Call(operate, "InitData");
        // Each send is what a confirm's OK would call, and each wait checks that the reply changed
        // Ann's row.
        operate.SendDownJobMessage(null);
        GameSession.RunFramesUntil(() => guild.memberList.Any(m => m.id == 32 && m.job == 4), "the demoted member");
        operate.SendUpJobMessage(null);
        GameSession.RunFramesUntil(() => guild.memberList.Any(m => m.id == 32 && m.job == 3), "the promoted member");
        operate.SendExitMessage(null);
        // A job 0 answer removes the member from the list.
        GameSession.RunFramesUntil(() => guild.memberList.All(m => m.id != 32), "the kick");

        // Promoting the leader only shows a tip; an invitation by name.
        guild.memberUnit = guild.memberList[0];
        GameSession.Call(operate, "InitData");
        // Promoting the leader, Bob, shows tip 3093 with his name and sends no job request.
        GameSession.Call(operate, "BtnOnClick", new GameObject("shengzhi"));
        GGameMsgProcess.GetInstance().SendInviteMessage("Dan");
        // Waits for the tip from the invitation's reply, the second tip.
        GameSession.RunFramesUntil(() => game.tips.Count() == 2, "the invitation's tip");
        Assert.Equal(new[] { GameTools.GetErrCodeText(3093, "Bob"), GameTools.GetErrCodeText(2063) }, game.tips);
        var jobs = server.received.Where(r => r.code == Opcodes.REQUEST_GUILD_OPERATE_MEMBER_JOB).Select(r => (OperateMemberJobRequest)r.request);
        // Only Ann's three operations reached the server: demote 2, promote 1, kick 0.
        Assert.Equal(new[] { (32L, 2), (32L, 1), (32L, 0) }, jobs.Select(r => (r.id, r.operate)));
        Assert.Equal("Dan", server.Received<InviteRoleRequest>(Opcodes.REQUEST_GUILD_INVITE).name_or_id);

        // The guild's applications: Eve's accepted, Fay's rejected, each leaves the list.
        panels[PANEL_ID.Guild_Message_Panel].OnEnable();
        GameSession.RunFramesUntil(() => guild.messageList?.Count == 2, "the applications");
        // tongyiBtn accepts and rejectBtn rejects; each item gets its application and the
        // Guild_Message type before the click.
        foreach (var (message, button) in new[] { (guild.messageList[0], "tongyiBtn"), (guild.messageList[1], "rejectBtn") })
        {
            var row = new GameObject("messager");
            row.SetActive(false);
            var item = row.AddComponent<MessagerListItem>();
            (item.model, item.type) = (message, MessagerType.Guild_Message);
            GameSession.Call(item, "BtnClick", new GameObject(button));
        }
        // Each answered application leaves messageList, so the wait ends at zero.
        GameSession.RunFramesUntil(() => guild.messageList.Count == 0, "the answered applications");
        Assert.Equal(new[] { (5L, true), (6L, false) }, server.received.Where(r => r.code == Opcodes.REQUEST_GUILD_HANDLE_APPLY)
            .Select(r => (((HandleApplyMessageRequest)r.request).message_id, ((HandleApplyMessageRequest)r.request).is_agree)));
    }

    [Fact]
    public void GuildResourceDefenceTakesSoulsAndGivesThemBack()
    {
        using var game = new GameSession();
        // Souls 101 and 102 defend the arena, 103 is out on an expedition.
        var souls = game.server.role.souls;
        souls[0].battleState = souls[1].battleState = (int)SoulBattleState.ARENADEFENSE;
        souls.Add(new CacheSoul { id = 103, soulId = 103, level = 1, quality = 2, equips = "0,0,0,0,0,0", battleState = (int)SoulBattleState.EXPEDITION });
        game.Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var guild = Singleton<GuildModel>.Instance;
        long me = server.role.id;
        // Server time in seconds, the base for the defence end times.
        int now = GameTools.GetServerTimeToCliend();
        // Soul 102 has defended to its end; a soul sent defends for an hour.
        var done = new DefenceSoul { pid = 102, sid = 102, role_id = me, end_time = now - 60, reward_gold = 500 };
        server.Answer<GetGuildDefenceSoulsRequest>(Opcodes.REQUEST_GUILD_GET_DEF_SOULS, req => ServerAnswer.Reply(new GetGuildDefenceSoulsResponse { defence_soul = { done } }));
        server.Answer<ChangeSoulBattleStateRequest>(Opcodes.Request_ChangeSoulBattleState, req => ServerAnswer.Reply(new ChangeSoulBattleStateResponse()));
        server.Answer<AddDefenceSoulRequest>(Opcodes.REQUEST_GUILD_ADD_DEF_SOUL, req => ServerAnswer.Reply(new AddDefenceSoulResponse
        {
            defence_soul = { done, new DefenceSoul { pid = req.pid, sid = 101, role_id = me, end_time = now + 3600 } },
        }));
        server.Answer<GetRewardDefenceSoulRequest>(Opcodes.REQUEST_GUILD_GET_DEF_REWARD, req => ServerAnswer.Reply(new GetRewardDefenceSoulResponse { reward_gold = 500 }));
        server.Answer<CancelDefenceSoulRequest>(Opcodes.REQUEST_GUILD_REMOVE_DEF_SOUL, req => ServerAnswer.Reply(new CancelDefenceSoulResponse()));
        var panels = Singleton<SceneMgr>.Instance.current.panels;

        // The defence screen's Show: its request, then visible; the reply puts the role's soul in slot 0.
        var defence = (GuildResDefPanel)panels[PANEL_ID.Guild_Res_Def_Panel];
        // OnEnable sends the request; isVisable is set by hand, as Show would set it.
        defence.OnEnable();
        defence.isVisable = true;
        // The role's finished soul lands in slot 0 of resDefSoulDic.
        GameSession.RunFramesUntil(() => guild.resDefSoulDic.ContainsKey(0), "the defence");
        Assert.Equal(102, guild.resDefInfo.Single().pid);
        // The screen's two slots: 0 with the finished soul, 1 empty.
        var slots = new GuildResDefMyHero[2];
        for (int i = 0; i < 2; i++)
        {
            var slot = new GameObject("slot");
            slot.SetActive(false);
            slots[i] = slot.AddComponent<GuildResDefMyHero>();
            (slots[i]._index, slots[i].isFinish) = (i, i == 0);
        }

        // Empty slot 1's button opens the soul list (its panel is a prefab); the soul on an expedition is refused, the arena's defender asks first.
        EngineLoop.Post(() => slots[1].BtnClick(null));
        EngineLoop.RunFrame();
        // Soul 103, on an expedition, is refused with tip 128; soul 101, an arena defender, opens
        // the soul tip panel to confirm first.
        foreach (long soul in new[] { 103L, 101L })
        {
            var row = new GameObject("soul");
            row.SetActive(false);
            var grid = row.AddComponent<mSoulGrid>();
            // Each grid gets a soul model built from the hero config and the role's own hero,
            // owned and listed for the guild defence.
            grid.model = new SoulModel(Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo((int)soul), game.pool.herosDic[soul], SoulModel.State.has, SoulListType.GUILDRESDEF);
            EngineLoop.Post(() => GameSession.Call(grid, "Click", row));
            EngineLoop.RunFrame();
        }
        // The tip panel's sure button sends the battle-state change for 101 and then the add.
        GameSession.Call(panels[PANEL_ID.SoulTipPanel], "BtnClick", new GameObject("sureBtn"));
        GameSession.RunFramesUntil(() => guild.resDefSoulDic.ContainsKey(1), "the soul sent");
        Assert.Equal(GameTools.GetErrCodeText(128), game.tips.Single());
        Assert.Equal(101, server.Received<ChangeSoulBattleStateRequest>(Opcodes.Request_ChangeSoulBattleState).soulDbId);
        Assert.Equal((101L, 101L), (server.Received<AddDefenceSoulRequest>(Opcodes.REQUEST_GUILD_ADD_DEF_SOUL).pid, guild.resDefSoulDic[1].pid));

        // Slot 0's claim; slot 1's recall, its confirm's OK.
        slots[0].BtnClick(null);
        GameSession.RunFramesUntil(() => !guild.resDefSoulDic.ContainsKey(0), "the reward");
        // Slot 1 is still defending, so its button only opens the recall confirm with text 2182;
        // the recall is then sent by pid, as the confirm's OK would send it.
        slots[1].BtnClick(null);
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(2182), game.log.Last(l => l.StartsWith("confirm: ")));
        GGameMsgProcess.GetInstance().SendRemoveDefenceSoulMessage(guild.resDefSoulDic[1].pid);
        GameSession.RunFramesUntil(() => guild.resDefSoulDic.Count == 0, "the recall");
        Assert.Equal((102L, 101L), (server.Received<GetRewardDefenceSoulRequest>(Opcodes.REQUEST_GUILD_GET_DEF_REWARD).pid, server.Received<CancelDefenceSoulRequest>(Opcodes.REQUEST_GUILD_REMOVE_DEF_SOUL).pid));
        // The raw codes of all five requests in the order sent, so any extra request, such as one
        // for the refused soul, fails the check.
        Assert.Equal(new[] { 1001, 280, 1002, 1004, 1003 }, server.received.Select(r => r.code));
    }

    [Fact]
    public void GuildResourceWarLineUpJoinsAndLeaves()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var guild = Singleton<GuildModel>.Instance;
        long me = server.role.id;
        // War 56, which its captain (role 7) has opened.
        server.Answer<GetMainRequest>(Opcodes.REQUEST_GUILD_GET_RESWAR_MAIN, req => ServerAnswer.Reply(new GetMainResponse { msg = { new WarMessage { war_id = 56, role_name = "Cap" } } }));
        // Showing a war returns guild 70's war, with the captain, role 7, as the only attacker.
        server.Answer<ShowReadyWarRequest>(Opcodes.REQUEST_GUILD_SHOW_READY_BATTLE, req => ServerAnswer.Reply(new ReadyWarResponse
        {
            war_id = req.war_id, guild_id = 70, attack_roles = { new AttackRole { role_id = 7, role_name = "Cap" } },
        }));
        // The line-up and the leave, each pushed to the war's attackers.
        server.Answer<JoinReadyWarRequest>(Opcodes.REQUEST_GUILD_JOIN_BATTLE, req => ServerAnswer.Reply(null).Push(Opcodes.RESPONSE_GUILD_SET_ATTACK_SOULS,
            new PushSetAttackSouls { role = new AttackRole { role_id = me, souls = { new AttackSoul { pid = req.attack_soul_ids[0] } } } }));
        server.Answer<LeaveWarRequest>(Opcodes.REQUEST_GUILD_LEAVE_BATTLE, req => ServerAnswer.Reply(null).Push(Opcodes.RESPONSE_GUILD_ON_ROLE_LEAVE,
            new PushAttackRoleLeave { role = new AttackRole { role_id = me } }));
        // No line-up is left from an earlier war (the loading after one clears it).
        guild.ClearResWarData();
        var panels = Singleton<SceneMgr>.Instance.current.panels;

        // The resource war screen's info, then its join button on the war shown (the model its view took).
        var main = guild.mainResWarInfo;
        GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
        GameSession.RunFramesUntil(() => guild.mainResWarInfo != main, "the resource war");
        var war = (GuildResWarPanel)panels[PANEL_ID.Guild_Res_War_Panel];
        // The join button acts on the view's model, so the view gets the main info it would have
        // taken.
        war.model = guild.mainResWarInfo;
        war.BtnClick(new GameObject("joinBtn"));
        GameSession.RunFramesUntil(() => guild.readyBattleInfo?.war_id == 56, "the war's attackers");
        Assert.Equal(56, server.Received<ShowReadyWarRequest>(Opcodes.REQUEST_GUILD_SHOW_READY_BATTLE).war_id);
        Assert.Equal(7, guild.readyBattleInfo.attack_roles.Single().role_id);

        // The attack button with no soul chosen; the select-hero dialog with soul 101 in the first slot, its start button.
        var info = (GuildResWarInfoPanel)panels[PANEL_ID.Guild_Res_War_Info_Panel];
        // With no soul chosen, the attack button shows tip 2181 and sends nothing.
        info.BtnClick(new GameObject("attakBtn"));
        Assert.Equal(GameTools.GetErrCodeText(2181), game.tips.Single());
        guild.InitResWarData();
        guild.SetPkLeftPlayerData(0, new PkData { dbID = 101, heroID = 101 });
        var select = new GameObject("GuildResWarSelectHeroPanel");
        select.SetActive(false);
        // The select-hero panel's start button sends the join for war 56 with the saved soul.
        GameSession.Call(select.AddComponent<GuildResWarSelectHeroPanel>(), "BtnClick", new GameObject("startFightBtn"));
        GameSession.RunFramesUntil(() => guild.readyBattleInfo.attack_roles.Count == 2, "the line-up's push");
        var join = server.Received<JoinReadyWarRequest>(Opcodes.REQUEST_GUILD_JOIN_BATTLE);
        Assert.Equal((56L, 101L), (join.war_id, join.attack_soul_ids.Single()));
        Assert.Equal(101, guild.readyBattleInfo.attack_roles[1].souls.Single().pid);

        // The back button leaves; the push takes the role off the attackers.
        info.BtnClick(new GameObject("backBtn"));
        GameSession.RunFramesUntil(() => guild.readyBattleInfo.attack_roles.Count == 1, "the leave's push");
        Assert.Equal(Opcodes.REQUEST_GUILD_LEAVE_BATTLE, server.received.Last().code);
        Assert.Equal(-1, guild.GetPKData()[0].dbID);
    }

    [Fact]
    public void GuildFightPlacesASoulOnAFreeSlotUntilTheWarEnds()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var guild = Singleton<GuildModel>.Instance;
        // One of the two roles is ready.
        server.Answer<ClientLoadedRequest>(Opcodes.REQUEST_GUILD_WAR_READY, req => ServerAnswer.Reply(new ClientLoadedResponse { cur_ready_role_num = 1, max_role_num = 2 }));
        // The placement's push (3019, not 3018), then the war's end.
        server.Answer<SetSoulInPosRequest>(Opcodes.REQUEST_GUILD_WAR_SET_SOUL_IN_POS, req => ServerAnswer.Reply(null)
            .Push(Opcodes.RESPONSE_GUILD_WAR_SET_SOUL_IN_POS, new PushWarPos { war_side = 1, pos = new WarPos { idx = req.pos_idx, soul_pid = req.soul_pid } })
            .Push(Opcodes.RESPONSE_GUILD_WAR_FINISH, new PushWarEnd { self_kill = 3 }));

        // The guild_fight scene's manager starts the fight: the fight scene, then its panel (a prefab), where the run stops; the fight state's ready message.
        var manager = new GameObject("CurGuildFightManager").AddComponent<CurGuildFightManager>();
        EngineLoop.Post(manager.mStart);
        EngineLoop.RunFrame();
        // Sent as the fight state would send it, so the server has a ready request before the
        // placement.
        GGameMsgProcess.GetInstance().SendWarReadyMessage();

        // A soul dragged onto slot 2, which the role's other soul holds, then onto free slot 1.
        guild.atkWarpos[2] = new WarPos { idx = 2, soul_pid = 102 };
        var hero = new GameObject("hero");
        hero.SetActive(false);
        var model = hero.AddComponent<GuildFightHeroModel>();
        model.dbId = 101;
        foreach (int slot in new[] { 2, 1 })
        {
            // The drop target's name carries the slot after the colon; slot 2 is taken, so no
            // request goes out, while slot 1 is free and gets soul 101.
            UICamera.hoveredObject = new GameObject("readyFight_heroGroundStand:" + slot);
            model.DealDragFinishFromUI();
        }
        // hoveredObject is static, so it is cleared after the drops.
        UICamera.hoveredObject = null;
        GameSession.RunFramesUntil(() => manager.curLevelState == GuildFightCurLevelState.end, "the war's end");
        // The ready request and one placement are the only requests, so the drop on slot 2 sent
        // nothing.
        Assert.Equal(new[] { Opcodes.REQUEST_GUILD_WAR_READY, Opcodes.REQUEST_GUILD_WAR_SET_SOUL_IN_POS }, server.received.Select(r => r.code));
        var set = server.Received<SetSoulInPosRequest>(Opcodes.REQUEST_GUILD_WAR_SET_SOUL_IN_POS);
        Assert.Equal((1, 101L), (set.pos_idx, set.soul_pid));
        // Slot 1 holds soul 101 once the placement push has been handled.
        Assert.Equal(101, guild.atkWarpos[1].soul_pid);
        // The war-end push reaches the result panel's data with its kill count.
        Assert.Equal(3, ((GuildFightResultPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarResultPanel]).data.self_kill);
    }

    [Fact]
    public void GuildFightSidesCountTheCrystalsTakenFromTheOpponent()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var guild = Singleton<GuildModel>.Instance;
        // Gives the side views a guild name and empty pick data.
        guild.readyBattleInfo = new ResWarInfo(new ReadyWarResponse { name = "Target" });
        guild.clearPkData();
        // Mid-war: the attackers (left) have taken 3 of the defenders' 40, the defenders 2 of the attackers' 30.
        guild.atkTotleCrystalNum = 30;
        guild.atkCrystalNum = 28;
        guild.defTotleCrystalNum = 40;
        guild.defCrystalNum = 37;

        // The fight panel's two columns are shown again (initView), then the defenders lose 2 more.
        var views = new[] { true, false }.Select(left =>
        {
            var view = new GameObject("side").AddComponent<GuildFightSideView>();
            view.isLeft = left;
            // Four hero grids per side, each with a "bg" child.
            view.heroGrids = Enumerable.Range(0, 4).Select(i => { var grid = new GameObject("grid"); new GameObject("bg").transform.parent = grid.transform; return grid; }).ToArray();
            view.guildName = new GameObject("name").AddComponent<UILabel>();
            view.CrystalNum = new GameObject("crystal").AddComponent<UILabel>();
            view.killNum = new GameObject("kill").AddComponent<UILabel>();
            view.getCrystalNum = new GameObject("got").AddComponent<UILabel>();
            view.CrystalSprite = new GameObject("fill").AddComponent<UI2DSprite>();
            view.initView();
            return view;
        }).ToArray();
        Assert.Equal(("3", "2"), (views[0].getCrystalNum.text, views[1].getCrystalNum.text));
        // No frame runs and initView is not called again, yet the left label moves to 40 - 35 = 5,
        // so the label follows the assignment itself.
        guild.defCrystalNum = 35;
        Assert.Equal(("5", "2"), (views[0].getCrystalNum.text, views[1].getCrystalNum.text));
        foreach (var view in views)
            view.gameObject.SetActive(false);
    }
}
