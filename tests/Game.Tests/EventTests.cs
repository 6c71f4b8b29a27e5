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
        var listeners = Messenger.eventTable[EventID.NguiPopEnd.ToString()].GetInvocationList().Select(d => d.Target);
        Assert.Contains(panels[PANEL_ID.MainScene_MoneyPanel], listeners);
        Assert.Contains(panels[PANEL_ID.MainUI2], listeners);
    }

    [Fact]
    public void ARefusedRequestShowsItsErrorText()
    {
        using var game = new GameSession().Start().LogIn();
        int refused = (int)Errcode.ROLE_DIAMOND_NOT_ENOUGH;
        game.server.Answer<BuyEnergyRequest>(12, req => ServerAnswer.Refuse(refused));
        Core.GGameMsgProcess.GetInstance().SendBuyEnergy();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the refusal's tip");
        Assert.NotNull(game.server.Received<BuyEnergyRequest>(12));
        Assert.Equal(GameTools.GetErrCodeText(refused), game.tips.Single());
        Assert.False(UnitySingleton<NetworkManager>.Instance.isWaiting);
    }

    [Fact]
    public void AfterALostConnectionTheLoginGoesBeforeWhatWasSentMeanwhile()
    {
        using var game = new GameSession().Start().LogIn();
        var replies = new List<int>();
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_LOGIN_MSG, o => replies.Add(Opcodes.RESPONSE_LOGIN_MSG));
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ROLE_INFO, o => replies.Add(Opcodes.RESPONSE_ROLE_INFO));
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
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "line-up-" + Guid.NewGuid().ToString("N"))).FullName;
        string identity = PersistentModel.GetIdentity(PersistentModel.Kind._ectype);
        long hero;
        try
        {
            using (var game = new GameSession())
            {
                EngineLoop.PersistentDataPath = folder;
                game.Start().LogIn().EnterMainCity();
                game.pool.shareFightData.readyFightModel = new ReadyFightModel();
                game.pool.shareFightData.readyFightModel.SetSelectMotherShipList();
                PersistentModel lineUp = PersistentModel.getPersistInstance(false, identity);
                hero = game.pool.herosDic.Keys.First();
                lineUp.SetMatrixUnit(0, 0, hero, game.pool.herosDic[hero].soulId);
                lineUp.SaveItSelf();
            }
            using (var game = new GameSession())
            {
                EngineLoop.PersistentDataPath = folder;
                game.Start().LogIn().EnterMainCity();
                Assert.Equal(hero, PersistentModel.getPersistInstanceFightingOutside(identity)._curSaveMatrix[0][0].dbId);
                string file = game.server.role.playerId + "_" + game.server.role.id + "_" + identity + "_PersistentModel.dat";
                Assert.True(File.Exists(Path.Combine(folder, file)));
            }
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void AnEventChapterItemSendsItsFight()
    {
        using var game = new GameSession().Start().LogIn();
        game.server.Answer<GetEventMainRequest>(80, req => ServerAnswer.Reply(new GetEventMainResponse
        {
            atk_num = 3,
            unit = { new EventUnit { difficult = 2 }, new EventUnit { difficult = 1 } },
        }));
        game.server.Answer<GetEventEnemyRequest>(84, req => ServerAnswer.Reply(new GetEventEnemyResponse()));
        var model = Singleton<EventModel>.Instance;
        model.eventId = 1;
        model.units = null;
        Core.GGameMsgProcess.GetInstance().SendEventChapterInfo(model.eventId);
        GameSession.RunFramesUntil(() => model.units != null, "the chapter's units");

        // A level of the chapter panel, as EventChallengPanel.InitGrid hands it its unit.
        EventItem item = new GameObject("0").AddComponent<EventItem>();
        Record.Exception(() => item.InitModel(new object[] { model.units[0] }));
        item.OnEventChallengClick(null);
        GameSession.RunFramesUntil(() => game.server.Received<GetEventEnemyRequest>(84) != null, "the fight's request");
        var sent = game.server.Received<GetEventEnemyRequest>(84);
        Assert.Equal(1, sent.event_id);
        Assert.Equal(1, sent.difficult);
        Assert.Same(model.units[0], model.currEventUnitInfo);
    }
}
