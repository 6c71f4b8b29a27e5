using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using Xunit;

public class NameTests
{
    private static void Rename(string name)
    {
        // SetNamePanel.sendChangeName's packet, through the game's sender.
        ChangeNamePacket packet = new ChangeNamePacket();
        packet.data.nickname = name;
        GameMain.Instance.Send(packet);
    }

    private static void AwaitReply()
    {
        GameSession.RunFramesUntil(() => !UnitySingleton<NetworkManager>.Instance.isWaiting, "the rename's reply");
    }

    [Fact]
    public void RoleIsNamedFromRandomPartsFreeThenForTheDiamondsShown()
    {
        using var game = new GameSession().Start();
        game.server.role.changeNames = 2;
        game.LogIn();
        DataPool pool = game.pool;
        int diamonds = pool.roleInfo.diamond;

        // A random name as SetNamePanel puts it together: surname, first part, "·", last part,
        // each from its id range of cfg_random_name; an illegal word makes a name refused.
        List<CfgRandomNameVo> parts = StaticDataPool.Instance.configRandomNamePool.getList();
        string name = parts.First(p => p.id <= AppConst.roleNameXingMustId).name
            + parts.First(p => p.id > AppConst.roleNameXingMustId && p.id <= AppConst.roleNameMingMustId).name
            + "·" + parts.First(p => p.id > AppConst.roleNameMingMustId).name;
        ConfigMaskWordPool masks = StaticDataPool.Instance.configMaskWordPool;
        Assert.False(masks.GetInMaskWordBeing(name));
        Assert.True(masks.GetInMaskWordBeing(name + masks._datapool.Values.First()));

        // change_names 2: the panel sends without the cost; the name and count come back.
        Assert.False(pool.roleModel.change_names > 2);
        Rename(name);
        AwaitReply();
        Assert.Equal(name, game.server.Received<ChangeNameRequest>(Opcodes.REQUEST_CHANGENAME).nickname);
        Assert.Equal((name, 3, diamonds), (pool.roleInfo.nickname, pool.roleModel.change_names, pool.roleInfo.diamond));

        // From then on a rename costs the diamonds the panel checks (client constant 85).
        Rename(name + "2");
        AwaitReply();
        Assert.Equal((name + "2", diamonds - GameTools.GetConstForClientValue(85)), (pool.roleInfo.nickname, pool.roleModel.diamond));
    }
}
