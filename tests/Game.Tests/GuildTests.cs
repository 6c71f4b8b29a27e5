using System.Linq;
using com.torlebex.xxjn.proto;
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
        server.Answer<ApplyUnionRequest>(Opcodes.REQUEST_GUILD_APPLY, req => ServerAnswer.Reply(new ApplyUnionResponse { union_id = req.union_id, result = 2 }));
        server.Answer<CreateUnionRequest>(Opcodes.REQUEST_GUILD_CREATE, req => ServerAnswer.Reply(new CreateUnionReponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { union_id = 90, union_job = 1, union_name = req.name } }));
        server.Answer<MemberDonateRequest>(Opcodes.REQUEST_GUILD_MEMBER_DONATE, req =>
        {
            var donate = Singleton<StaticDataPool>.Instance.configUnionDonatePool.GetStaticDataVo(req.type);
            server.role.gold -= donate.donate_gold;
            return ServerAnswer.Reply(new MemberDonateReponse { type = req.type, reward = new CommonReward() })
                .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { gold = server.role.gold, union_donate = donate.donate } });
        });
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
        var before = guild.readyBattleInfo;
        Core.GGameMsgProcess.GetInstance().SendReadyBattleMessage(55);
        GameSession.RunFramesUntil(() => guild.readyBattleInfo != before, "the war's attackers");
        Assert.Equal(55, server.Received<ReadyWarResponse>(Opcodes.REQUEST_GUILD_READY_BATTLE).war_id);

        // The war screen's attack button starts the war; the push sets up the fight against the defenders.
        var war = (GuildResWarInfoPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Res_War_Info_Panel];
        war.BtnClick(new UnityEngine.GameObject("attakBtn"));
        GameSession.RunFramesUntil(() => GameSession.State() == GameStateManager.LevelState.GuildResWar.ToString(), "the resource war");
        var fight = game.pool.shareFightData.readyFightModel;
        Assert.Equal((102, 4), (fight.enemyMatrix.Single().soulId, fight.enemyMatrix.Single().pos));
        Assert.Equal(17, fight.mapIndex);
        Assert.Equal((30, 40, 15f), (guild.atkCrystalNum, guild.defCrystalNum, guild.soulSpeed));
        Assert.Equal(new long[] { 101 }, guild.attakeRoles[server.role.id].souls);
    }

    [Fact]
    public void CreateGuildChecksEmblemAndLevelFirstAndNewEmblemsCostDiamonds()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        server.Answer<ResetUnionEmblemRequest>(Opcodes.REQUEST_RESET_UNION_EMBLEM, req => ServerAnswer.Reply(new ResetUnionEmblemResponse()));
        var panel = (CreateGuildPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_Create_Panel];
        var create = new UnityEngine.GameObject("chuangjian");

        // No emblem picked, then an emblem but the role's level below constant 25's.
        panel.BtnClick(create);
        panel.emblemId = 3;
        panel.BtnClick(create);
        // The diamonds cover constant 82: the next page of emblems.
        panel.BtnClick(new UnityEngine.GameObject("btn_reset_emblem"));
        GameSession.RunFramesUntil(() => panel.emblemClickNums == 1, "the next emblems");
        var level = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(25).value;
        Assert.Equal(new[] { GameTools.GetErrCodeText(3180), GameTools.GetErrCodeText(2048, level.ToString()), GameTools.GetErrCodeText(3178) }, game.tips);
        Assert.Equal(new[] { Opcodes.REQUEST_RESET_UNION_EMBLEM }, server.received.Select(r => r.code));
    }
}
