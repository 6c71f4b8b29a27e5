/*
 * Tests the event plumbing and the event chapters through a GameSession with a scripted server:
 * Messenger listeners in the main city, the error tip on a refused request, the order of replies
 * after a lost connection, a line-up saved to disk and read back by a second session, and the
 * event chapter's levels, boxes and double-drop buy. Each test logs in, answers the opcodes it
 * needs, drives client code directly and then pumps frames until the awaited effect appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class EventTests
{
    [Fact]
    public void TheMainCitysMainUiAndMoneyBarListenOnTheEventItRaises()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var panels = Singleton<SceneMgr>.Instance.current.panels;
        // Messenger.eventTable is keyed by the event's name; the targets of the delegate's
        // invocation list are the objects listening on it.
        var listeners = Messenger.eventTable[EventID.NguiPopEnd.ToString()].GetInvocationList().Select(d => d.Target);
        Assert.Contains(panels[PANEL_ID.MainScene_MoneyPanel], listeners);
        Assert.Contains(panels[PANEL_ID.MainUI2], listeners);
    }

    [Fact]
    public void ARefusedRequestShowsItsErrorText()
    {
        using var game = new GameSession().Start().LogIn();
        int refused = (int)Errcode.ROLE_DIAMOND_NOT_ENOUGH;
        // Opcode 12 is refused with the not-enough-diamonds code, so no reply body is sent.
        game.server.Answer<BuyEnergyRequest>(12, req => ServerAnswer.Refuse(refused));
        Core.GGameMsgProcess.GetInstance().SendBuyEnergy();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the refusal's tip");
        Assert.NotNull(game.server.Received<BuyEnergyRequest>(12));
        Assert.Equal(GameTools.GetErrCodeText(refused), game.tips.Single());
        // The refusal also clears the network manager's waiting flag.
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
    }

    [Fact]
    public void AfterALostConnectionTheLoginGoesBeforeWhatWasSentMeanwhile()
    {
        using var game = new GameSession().Start().LogIn();
        var replies = new List<int>();
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_LOGIN_MSG, o => replies.Add(Opcodes.RESPONSE_LOGIN_MSG));
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ROLE_INFO, o => replies.Add(Opcodes.RESPONSE_ROLE_INFO));
        // Raising NetError for the login connection drops it; the role info packet sent next still
        // has to be answered after the new login's reply.
        GameMain.Instance.evt.CallEvent(NotiConst.NetError, NetType.login);
        var pak = new RoleInfoPacket();
        pak.data.rolerId = game.server.role.id;
        GameMain.Instance.Send(pak);
        GameSession.RunFramesUntil(() => replies.Count == 2, "both replies");
        Assert.Equal(new[] { Opcodes.RESPONSE_LOGIN_MSG, Opcodes.RESPONSE_ROLE_INFO }, replies);
    }

    [Fact]
    public void TheSavedLineUpIsReadBackAfterARestartUnderTheRolesId()
    {
        // A new folder under the temp path per run keeps saved line-ups apart from other runs.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "line-up-" + Guid.NewGuid().ToString("N"))).FullName;
        string identity = PersistentModel.GetIdentity(PersistentModel.Kind._ectype);
        long hero;
        try
        {
            using (var game = new GameSession())
            {
                // Both sessions set the same persistent path before Start, so the second one reads
                // what the first one saved.
                EngineLoop.PersistentDataPath = folder;
                game.Start().LogIn().EnterMainCity();
                game.pool.shareFightData.readyFightModel = new ReadyFightModel();
                game.pool.shareFightData.readyFightModel.SetSelectMotherShipList();
                PersistentModel lineUp = PersistentModel.getPersistInstance(false, identity);
                hero = game.pool.herosDic.Keys.First();
                lineUp.SetMatrixUnit(0, 0, hero, game.pool.herosDic[hero].soulId);
                // A friend's unit is not saved, and its soul may then be placed again.
                int friendSoul = game.pool.herosDic.Values.Last().soulId;
                // The final true marks this unit as a friend's; the database id 9001 is not one of
                // the role's heroes.
                lineUp.SetMatrixUnit(1, 0, 9001, friendSoul, true);
                lineUp.SaveItSelf();
                // The friend's soul is not counted as placed, so the same soul can be placed
                // again.
                Assert.Null(lineUp.HasSameSoulId(friendSoul));
            }
            using (var game = new GameSession())
            {
                EngineLoop.PersistentDataPath = folder;
                game.Start().LogIn().EnterMainCity();
                // The second session's line-up comes from the file, and its cell [0][0] holds the
                // hero saved by the first.
                Assert.Equal(hero, PersistentModel.getPersistInstanceFightingOutside(identity)._curSaveMatrix[0][0].dbId);
                // The file name joins player id, role id and identity with underscores and ends in
                // _PersistentModel.dat.
                string file = game.server.role.playerId + "_" + game.server.role.id + "_" + identity + "_PersistentModel.dat";
                Assert.True(File.Exists(Path.Combine(folder, file)));
            }
        }
        finally
        {
            // Deleting recursively removes the saved file together with the folder.
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void AnEventChapterItemSendsItsFight()
    {
        using var game = new GameSession().Start().LogIn();
        // Opcode 80 answers with three attempts and two units, the first of difficulty 2.
        game.server.Answer<GetEventMainRequest>(80, req => ServerAnswer.Reply(new GetEventMainResponse
        {
            atk_num = 3,
            unit = { new EventUnit { difficult = 2 }, new EventUnit { difficult = 1 } },
        }));
        game.server.Answer<GetEventEnemyRequest>(84, req => ServerAnswer.Reply(new GetEventEnemyResponse()));
        var model = Singleton<EventModel>.Instance;
        model.eventId = 1;
        // Clearing units first lets the wait below detect the reply.
        model.units = null;
        Core.GGameMsgProcess.GetInstance().SendEventChapterInfo(model.eventId);
        GameSession.RunFramesUntil(() => model.units != null, "the chapter's units");

        // A level of the chapter panel, as EventChallengPanel.InitGrid hands it its unit.
        EventItem item = new GameObject("0").AddComponent<EventItem>();
        // Record.Exception catches anything InitModel throws on the blank object's missing
        // widgets, so the item still gets its unit and the click can follow.
        Record.Exception(() => item.InitModel(new object[] { model.units[0] }));
        item.OnEventChallengClick(null);
        GameSession.RunFramesUntil(() => game.server.Received<GetEventEnemyRequest>(84) != null, "the fight's request");
        var sent = game.server.Received<GetEventEnemyRequest>(84);
        Assert.Equal(1, sent.event_id);
        Assert.Equal(1, sent.difficult);
        // The clicked item's unit becomes the model's current unit as the very same object.
        Assert.Same(model.units[0], model.currEventUnitInfo);
    }

    [Fact]
    public void AnEventChapterBoxIsClaimedWithItsPointsAndTheDoubleDropBuyIsSent()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var boxes = Singleton<StaticDataPool>.Instance.configEventBox.GetBoxsInfoByEventId(1);
        // The chapter's points equal the first box's open condition, and all three boxes start
        // unopened.
        game.server.Answer<GetEventMainRequest>(80, req => ServerAnswer.Reply(new GetEventMainResponse { point = boxes[0].open_condition, open_box = "[0,0,0]" }));
        // Opcode 85 marks box 1 opened and pushes that box's first reward item as item 4, looking
        // the row up with the 1-based box_id.
        game.server.Answer<OpenBoxRequest>(85, req => ServerAnswer.Reply(new OpenBoxResponse { open_box = "[1,0,0]" }).Cache(new CacheUnit
            { optType = 1, item = new CacheItem { id = 4, itemId = boxes[req.box_id - 1].item_id_1, num = boxes[req.box_id - 1].item_num_1 } }));
        game.server.Answer<BuyEventDoubleDropNumRequest>(81, req => ServerAnswer.Reply(new BuyEventDoubleDropNumResponse())
            .Cache(new CacheUnit { optType = 2, roler = new CacheRoler { event_double_drop_num = 1, event_double_drop_today_buy_num = 1 } }));
        var model = Singleton<EventModel>.Instance;
        model.eventId = 1;
        model.openBoxs = null;
        Core.GGameMsgProcess.GetInstance().SendEventChapterInfo(1);
        GameSession.RunFramesUntil(() => model.openBoxs != null, "the chapter's boxes");

        // The chapter panel's first two boxes, as InitBoxInfo hands each its row (each stops at its
        // missing labels), then clicked: the first is reached and sends, the second is not and
        // opens its reward tip (a blank prefab here).
        var panel = (EventChallengPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1];
        BoxRewardPanel Box(int index)
        {
            var go = new GameObject("box_" + index);
            // Each box object is inactive before its component is added.
            go.SetActive(false);
            var box = go.AddComponent<BoxRewardPanel>();
            box.btnTips = new GameObject("btnTips");
            Record.Exception(() => box.InitEventView(index, boxes[index], 1, panel));
            Record.Exception(() => UIEventListener.Get(box.btnTips).onClick(box.btnTips));
            return box;
        }
        // The second box is built first: its condition is not met, so it stays boxOpenNo and sends
        // nothing; only the first box then sends.
        Assert.Equal(BoxRewardPanel.BoxState.boxOpenNo, Box(1).boxState);
        Assert.Equal(BoxRewardPanel.BoxState.boxOpenIng, Box(0).boxState);
        GameSession.RunFramesUntil(() => model.openBoxs[0] == 1 && game.pool.itemsDic.ContainsKey(4), "the opened box and its item");
        // Exactly one opcode 85 request reached the server.
        var sent = Assert.Single(game.server.received, r => r.code == 85).request as OpenBoxRequest;
        // The first box, index 0, is sent as box_id 1 of event 1.
        Assert.Equal((1, 1), (sent.event_id, sent.box_id));
        Assert.Equal((boxes[0].item_id_1, boxes[0].item_num_1), (game.pool.itemsDic[4].itemId, game.pool.itemsDic[4].num));

        // The double-drop buy: at VIP 0 the button only tips; its confirm's OK sends 81.
        panel.OnBuyBtnClick(null);
        Assert.Equal(GameTools.GetErrCodeText(3211), game.tips.Single());
        Core.GGameMsgProcess.GetInstance().SendBuyEventDoubleDropNum();
        GameSession.RunFramesUntil(() => game.pool.roleInfo.event_double_drop_num == 1, "the bought double drops");
        Assert.NotNull(game.server.Received<BuyEventDoubleDropNumRequest>(81));
        // The cache push also sets today's buy count to 1.
        Assert.Equal(1, game.pool.roleInfo.event_double_drop_today_buy_num);
    }
}
