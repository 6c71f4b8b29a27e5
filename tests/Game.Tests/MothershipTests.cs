/*
 * Tests the mothership screens against the test server. LogIn seeds the role's ship with damage
 * and a level-up item, logs in, enters the main city and starts ShipCtrl by hand. Handlers reply
 * with cache pushes (optType 2 changes the ship, optType 1 adds a ship, equipment or skill) plus
 * GoldChange units. The tests call ShipCtrl or a panel as its button would, then compare ShipMgr,
 * ShipModel, ShipSkillMgr and gold on the client with the server's role, or check that a refused
 * action sent nothing.
 */
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class MothershipTests
{
    // The role's ship (its eight equipment lattices and four skill slots, the first one open) with
    // 5 points of damage, and the item its level-up asks for; then the main city.
    static GameSession LogIn(GameSession game)
    {
        game.server.role.ship.durable = 95;
        game.server.role.items.Add(new CacheItem { id = 5, itemId = 5001, num = 5, level = 1 });
        game.Start().LogIn();
        game.EnterMainCity();
        // The main city's start stops at its scene's first panel, before it starts ShipCtrl.
        Singleton<ShipCtrl>.Instance.Init();
        return game;
    }

    [Fact]
    public void TheShipIsRepairedLevelledUpAndANewShipBuilt()
    {
        using var game = LogIn(new GameSession());
        CacheShip cached = game.server.role.ship;
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(cached.id);
        // Missing durability times the per-point cost, e.g. 5 points at cost m is 5m; the handler
        // charges exactly this so client and server gold can be compared.
        int price = (ship.vo.durable - ship.durable) * ship.vo.money;
        // Restores durability to the config maximum and pushes the gold change in the same reply.
        game.server.Answer<RepairShipDurableRequest>(Opcodes.Request_RepairShipDurable, req => ServerAnswer.Reply(new RepairShipDurableResponse())
            .Cache(new CacheUnit { optType = 2, ship = new CacheShip { id = req.shipDbId, durable = ship.vo.durable } }, game.server.role.GoldChange(-price)));
        game.server.Answer<UpgradeShipRequest>(Opcodes.REQUEST_UpdateShip, req => ServerAnswer.Reply(new UpgradeShipResponse())
            .Cache(new CacheUnit { optType = 2, ship = new CacheShip { id = req.shipDbId, level = 2 } }));
        // optType 1 adds a new ship with db id 2 of the requested kind.
        game.server.Answer<CreateShipRequest>(Opcodes.REQUEST_CREATESHIP, req => ServerAnswer.Reply(new CreateShipResponse())
            .Cache(new CacheUnit { optType = 1, ship = new CacheShip { id = 2, shipId = req.shipId, level = 1, durable = 100 } }));

        Singleton<ShipCtrl>.Instance.AskPairShip();
        GameSession.RunFramesUntil(() => game.tips.Any(), "the repair's reply");
        Assert.Equal(ship.vo.durable, ship.durable);
        Assert.Equal(cached.id, game.server.Received<RepairShipDurableRequest>(Opcodes.Request_RepairShipDurable).shipDbId);
        Assert.Equal(GameTools.GetErrCodeText(2119), game.tips.Last());
        Assert.Equal(game.server.role.gold, game.pool.roleInfo.gold);

        // The level-up view sends when the next level's costs are met.
        Assert.False(Singleton<ShipModel>.Instance.IsLockUpdate(ship.shipId, ship.level));
        Singleton<ShipCtrl>.Instance.AskShipUpdateLevel();
        GameSession.RunFramesUntil(() => ship.level == 2, "the level-up's cache push");

        // The ship list's pick (a ship the role lacks) is built from the build panel.
        Singleton<ShipModel>.Instance.zhuangPei_shipId = 19501;
        new GameObject("ship_build_panel").AddComponent<ship_build_panel>().BtnClick(null);
        GameSession.RunFramesUntil(() => Singleton<ShipMgr>.Instance.GetByShipId(19501) != null, "the built ship");
        Assert.Equal(19501, game.server.Received<CreateShipRequest>(Opcodes.REQUEST_CREATESHIP).shipId);
    }

    [Fact]
    public void ARepairTheRoleCannotPayIsRefused()
    {
        using var game = new GameSession();
        // Set before LogIn starts the session; 100 gold is too little for the repair.
        game.server.role.gold = 100;
        LogIn(game);
        Singleton<ShipCtrl>.Instance.AskPairShip();
        // Checked without running frames: the refusal is shown at once and no request leaves.
        Assert.Equal(GameTools.GetErrCodeText(2118), game.tips.Last());
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.Request_RepairShipDurable);
    }

    [Fact]
    public void JianZaoDrawsAShipEquipmentAndASkillWhichTheShipTakesOn()
    {
        using var game = LogIn(new GameSession());
        // One reply charges 100 gold and adds both drawn things, equipment db id 100 and skill db
        // id 200.
        game.server.Answer<ManuRequest>(Opcodes.REQUEST_MANU, req => ServerAnswer.Reply(new ManuResponse()).Cache(game.server.role.GoldChange(-100),
            new CacheUnit { optType = 1, shipEquipItem = new CacheItem { id = 100, itemId = 2, num = 1 } },
            new CacheUnit { optType = 1, shipskill = new CacheShipSkill { id = 200, skillId = 10101, skillLv = 1 } }));
        game.server.Answer<DressShipEquipRequest>(Opcodes.Request_DressShipEquip, req => ServerAnswer.Reply(null));
        game.server.Answer<UseShipskillRequest>(Opcodes.REQUEST_USESHIPSKILL, req => ServerAnswer.Reply(null));

        // The slot machine's one-draw button (the JianZao screen is open).
        JianZaoPanel.instance = new JianZaoPanel();
        GameSession.Call(new GameObject("SlotMachine").AddComponent<SlotMachinePanel>(), "BtnClick", new GameObject("btnCommonBuyOne"));
        GameSession.RunFramesUntil(() => Singleton<ShipSkillMgr>.Instance.GetByDBID(200) != null, "the draw's cache push");
        var draw = game.server.Received<ManuRequest>(Opcodes.REQUEST_MANU);
        Assert.Equal((1, 1), (draw.manuId, draw.num));
        Assert.Equal(game.server.role.gold, game.pool.roleInfo.gold);

        // The equipment goes into the ship's first lattice, the skill into its open slot.
        ShipModel model = Singleton<ShipModel>.Instance;
        model.zhuangPei_shipId = game.server.role.ship.shipId;
        // The equipment to dress is picked by the db id the draw created.
        model.zhuangPei_shipEquipDbid = 100;
        Singleton<ShipCtrl>.Instance.AskEquopDress_Or_Replace();
        Singleton<ShipCtrl>.Instance.AddSkillToCurSelectShip(0, 200);
        // Only the skill request is awaited; the dress request is read after it and must be in the
        // server's record by then.
        GameSession.RunFramesUntil(() => game.server.received.Any(r => r.code == Opcodes.REQUEST_USESHIPSKILL), "the skill's request");
        var dress = game.server.Received<DressShipEquipRequest>(Opcodes.Request_DressShipEquip);
        // Lattice 1 is the first lattice, while the skill was put in slot index 0.
        Assert.Equal((game.server.role.ship.id, 1, 100L, 1), (dress.shipDbId, dress.latticeIndex, dress.equipDbId, dress.isDress));
        var slots = game.server.Received<UseShipskillRequest>(Opcodes.REQUEST_USESHIPSKILL);
        Assert.Equal(game.server.role.ship.id, slots.rsId);
        // Four skill slots are sent, only the first filled.
        Assert.Equal(new[] { 200L, 0, 0, 0 }, slots.skillId);
    }
}
