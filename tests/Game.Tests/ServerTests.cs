using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using Xunit;

public class ServerTests
{
    [Fact]
    public void AnswerSetForARequestReachesDataPoolAndTheRoleOpensItsHeroAndShip()
    {
        using var game = new GameSession().Start().LogIn();
        CacheSoul soul = game.pool.herosDic[game.server.role.souls[0].id];
        CacheItem equip = game.pool.itemsDic[game.server.role.items[0].id];

        // One-key equip (900), answered as a server would: the soul wears the ids it asked for,
        // in order, and each item names its owner; the cache push comes with the reply.
        game.server.Answer<OneKeyEquipRequest>(Opcodes.REQUEST_ONEKEYDRESS, r => ServerAnswer.Reply(new OneKeyEquipResponse()).Cache(
            r.equip_db_id.Select(id => new CacheUnit { optType = 2, item = new CacheItem { id = id, ownerId = r.soulDbId } })
                .Append(new CacheUnit { optType = 2, soul = new CacheSoul { id = r.soulDbId, equips = string.Join(",", r.equip_db_id.Concat(new long[6 - r.equip_db_id.Count])) } })
                .ToArray()));
        Core.GGameMsgProcess.GetInstance().SendOneKeyEquipPacket(soul.id, new List<long> { equip.id });
        GameSession.RunFramesUntil(() => equip.ownerId == soul.id, "the one-key equip's cache push");

        OneKeyEquipRequest request = game.server.Received<OneKeyEquipRequest>(Opcodes.REQUEST_ONEKEYDRESS);
        Assert.Equal(soul.id, request.soulDbId);
        Assert.Equal(new[] { equip.id }, request.equip_db_id);
        // The hero detail model, as the reply's handler rebuilds it, has the item in the first slot.
        HeroDetailModel model = new HeroDetailModel(soul);
        Assert.Same(equip, model.equipDetails[0].item);
        Assert.All(model.equipDetails.Skip(1), d => Assert.Null(d.item));

        // The ship's slots, one per entry the stand-in sends, the skill slots locked where it says.
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(game.server.role.ship.id);
        Assert.Equal(game.server.role.ship.skillFieldUnlock.Select(u => u == 0), ship.skill_slots.Select(s => s.isLock));
        Assert.Equal(game.server.role.ship.equipId.Count, ship.equip_slots.Length);
    }
}
