/*
 * Tests the campaign stage flow through a GameSession and its scripted server: challenging a
 * stage, being refused once the day's attempts are used, sweeping with a ticket item, claiming a
 * chapter star box, and swapping a deployed hero. ChallengePanel and Challenge are shared helpers.
 * ChallengePanel puts a stage into a fresh panel's private field by reflection. Challenge uses
 * that panel to press challenge, writes the role's first soul into the line-up, sends the attack
 * and waits until the server has received it. Each test builds its own session, logs in and enters
 * the main city before it reads the selected stage from the EctypeModel singleton or the role's
 * pools.
 */
using System.Linq;
using System.Reflection;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class CampaignTests
{
    // The stage's challenge panel as FuBenInitShowPanel hands it its stage (SetUnitInfo also fills
    // the panel's widgets, which the blank prefab lacks).
    public static EctypeChallengePanel ChallengePanel(EctypeUnitInfo stage)
    {
        var panel = new GameObject("EctypeChallengePanel").AddComponent<EctypeChallengePanel>();
        // The field is looked up by its exact private name; if no such field exists GetField
        // returns null and the SetValue call throws.
        typeof(EctypeChallengePanel).GetField("ectypeUnitInfo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, stage);
        return panel;
    }

    // Challenges the main city's selected stage and sends the line-up (the role's first soul) as the
    // ready scene's SelectHeroPanel does.
    public static CacheSoul Challenge(GameSession game, mlevel diff)
    {
        // The stage is the selected chapter's selected one, the same object the calling tests
        // later compare the request and the enemy list against.
        EctypeUnitInfo stage = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
        ChallengePanel(stage).HandlerChallenge(diff);
        CacheSoul soul = game.pool.herosDic.Values.First();
        // Puts the soul at row 1, column 2 of the persistent line-up by database id and soul id;
        // the attack request's matrix string then carries that database id.
        game.pool.shareFightData.persistentData.SetMatrixUnit(1, 2, soul.id, soul.soulId);
        // SelectHeroPanel is built with new rather than added to a GameObject; only SendAtkRequest
        // is used, which reads the shared fight data filled above.
        new SelectHeroPanel().SendAtkRequest();
        // Only the request's arrival is awaited, so the caller is responsible for waiting on the
        // reply's effects.
        GameSession.RunFramesUntil(() => game.server.received.Any(r => r.code == Opcodes.Request_AtkEctype), "the attack request");
        return soul;
    }

    [Fact]
    public void ChallengeParsesTheStagesEnemiesAndSendsTheLineUpToAttack()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        EctypeUnitInfo stage = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
        game.server.Answer<AtkEctypeRequest>(Opcodes.Request_AtkEctype, req => ServerAnswer.Reply(new AtkEctypeResponse()));

        // Hard difficulty is chosen so that the enemies parsed below come from the stage row's
        // soul_diff3 column.
        CacheSoul soul = Challenge(game, mlevel.hard);

        ReadyFightModel fight = game.pool.shareFightData.readyFightModel;
        Assert.Equal(GameStateManager.LevelState.fightStart.ToString(), GameSession.State());
        Assert.Equal(BattleType.BATTLE_ECTYPE, fight.battleType);
        // Rebuilds the column's JSON from the parsed enemy matrix: each unit becomes
        // "[soulId,pos]", joined by commas inside {"souls":[...]}. For example, units (101,1) and
        // (102,4) give {"souls":[[101,1],[102,4]]}. The test passes only if parsing kept every
        // unit, its values and the order.
        Assert.Equal(stage.vo.soul_diff3, "{\"souls\":[" + string.Join(",", fight.enemyMatrix.Select(u => "[" + u.soulId + "," + u.pos + "]")) + "]}");
        var request = game.server.Received<AtkEctypeRequest>(Opcodes.Request_AtkEctype);
        Assert.Equal(stage.ectypeId, request.ectypeId);
        Assert.Equal((int)mlevel.hard, request.diff);
        // The matrix is a comma-separated string; the soul's database id must be one whole field
        // of it, not merely a substring.
        Assert.Contains(soul.id.ToString(), request.matrix.Split(','));
        Assert.Equal(game.server.role.ship.id, request.rsId);
    }

    [Fact]
    public void AStageWithoutAttemptsLeftIsRefusedAndItsResetNeedsAVipLevel()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        EctypeUnitInfo stage = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
        // Today's attempts are used up (the stand-in's login cache holds no stages).
        game.pool.ectypeDic[stage.ectypeId] = new CacheEctype { ectypeId = stage.ectypeId, dayAtkNum = stage.vo.day_atk_num };
        // The same panel is reused for the refused challenge and for both reset presses.
        EctypeChallengePanel panel = ChallengePanel(stage);

        // With no attempts left the challenge only shows tip 8093, and the game state stays at
        // gamsStart, so no fight began.
        panel.HandlerChallenge(mlevel.easy);
        Assert.Equal(GameTools.GetErrCodeText(8093), game.tips.Last());
        Assert.Equal(GameStateManager.LevelState.gamsStart.ToString(), GameSession.State());

        // At the session's default VIP level the reset is refused with tip 1037 and no confirm is
        // logged.
        panel.OnResetBtnClick();
        Assert.Equal(GameTools.GetErrCodeText(1037), game.tips.Last());
        // At VIP 1 the first reset is offered for 30 diamonds.
        game.pool.roleInfo.vipLv = 1;
        panel.OnResetBtnClick();
        // The confirm text 1038 is filled with "30", "0" and "1" in that order; the whole logged
        // line, prefix included, must match the last confirm.
        Assert.Equal("confirm: " + GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1038), "30", "0", "1"), game.log.Last(l => l.StartsWith("confirm: ")));
    }

    [Fact]
    public void SweepSpendsATicketAndAnAttemptAndTheChapterRewardIsClaimed()
    {
        using var game = new GameSession();
        // The role starts with two of item 2002 under database id 4; this is the count
        // Util.GetFuBenSaoDangJuan reads after the sweep.
        game.server.role.items.Add(new CacheItem { id = 4, itemId = 2002, num = 2, level = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        EctypeUnitInfo stage = Singleton<EctypeModel>.Instance.curSelectChapter.select_ectype;
        // The reply pushes two cache units. The optType 1 unit sets the stage's dayAtkNum to the
        // swept count. The optType 2 unit sets item 4 to 2 minus that count. With num 1 the ticket
        // count becomes 1, as asserted below.
        game.server.Answer<SweepEctypeRequest>(Opcodes.Request_SweepEctype, req => ServerAnswer.Reply(new SweepEctypeResponse()).Cache(
            new CacheUnit { optType = 1, ectype = new CacheEctype { ectypeId = req.ectypeId, dayAtkNum = req.num } },
            new CacheUnit { optType = 2, item = new CacheItem { id = 4, num = 2 - req.num } }));

        var sweep = new SaodangPanel { ectypeUnitInfo = stage, diff = mlevel.easy, shipDbId = game.server.role.ship.id };
        sweep.curChoseSaoDangNum = 1;
        sweep.OnSaoDanBtnClick(null);
        // The wait is on the stage's challengeNum, so it ends only after the cache push has
        // reached the stage model, not merely when the reply arrives.
        GameSession.RunFramesUntil(() => stage.challengeNum == 1, "the sweep's cache push");
        var request = game.server.Received<SweepEctypeRequest>(Opcodes.Request_SweepEctype);
        // ship_db_id comes from the panel's shipDbId, which is set to the server role's ship id.
        Assert.Equal((stage.ectypeId, (int)mlevel.easy, 1, game.server.role.ship.id), (request.ectypeId, request.diff, request.num, request.ship_db_id));
        Assert.Equal(1, Util.GetFuBenSaoDangJuan());

        // The chapter's first box: its star count is reached, the claim sends its id and the
        // server's cache push pays its gold.
        ChapterBoxUnitInfo box = Singleton<EctypeModel>.Instance.curSelectChapter.chapterBoxInfo.infos[0];
        // The pushed gold is 500 above the server role's gold, which this answer never changes, so
        // the wait below compares against the same total.
        game.server.Answer<RecChapterStarRewardRequest>(Opcodes.Request_RecChapterStarReward, req => ServerAnswer.Reply(new RecChapterStarRewardResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { gold = game.server.role.gold + 500 } }));
        Core.GGameMsgProcess.GetInstance().SendRecChapterStarReward(box.rewardId);
        GameSession.RunFramesUntil(() => game.pool.roleModel.gold == game.server.role.gold + 500, "the reward's cache push");
        // The send was given box.rewardId; the request's chapterRewardId must equal the id of the
        // box's reward row.
        Assert.Equal(box.rewardVo.id, game.server.Received<RecChapterStarRewardRequest>(Opcodes.Request_RecChapterStarReward).chapterRewardId);
    }

    [Fact]
    public void ChangingADeployedHeroPutsThePendingHeroInItsCell()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var fight = game.pool.shareFightData;
        fight.readyFightModel = new ReadyFightModel();
        // The selectable list starts with every distinct hero type from the hero table.
        fight.readyFightModel.SetSelectHeroList(GameMain.Instance.staticDataPool.configHeroPool._datapool.Select(h => h.type).Distinct().ToList());
        fight.persistentData = new PersistentModel(long.MinValue, PersistentModel.GetIdentity(PersistentModel.Kind._ectype));
        CacheSoul outgoing = game.pool.herosDic.Values.First(), incoming = game.pool.herosDic.Values.Last();
        // The outgoing hero is deployed at cell [0][0] and removed from the selectable list before
        // the swap.
        fight.persistentData.SetMatrixUnit(0, 0, outgoing.id, outgoing.soulId);
        fight.readyFightModel.RemoveOneHero(outgoing.id);

        // The change panel's pick: the deployed hero makes way for the pending one.
        fight.persistentData.curSoulDbId = incoming.id;
        var deployed = new GameObject("deployed").AddComponent<ReadyFightScene_DragHeroGrid>();
        deployed.dbId = outgoing.id;
        // The grid's dbId names the hero to take out; persistentData.curSoulDbId names the hero
        // put in its place.
        deployed.ReplaceHeroFormUI();

        Assert.Equal((incoming.id, incoming.soulId), (fight.persistentData._curSaveMatrix[0][0].dbId, fight.persistentData._curSaveMatrix[0][0].soulId));
        // After the swap the selectable list holds exactly the outgoing hero's id.
        Assert.Equal(new[] { outgoing.id }, fight.readyFightModel._curSelectHeroList);
    }
}
