using com.torlebex.xxjn.proto;
using Xunit;

public class NguiTests
{
    [Fact]
    public void ParseRewardReadsATablesRewardText()
    {
        // "type:id:num;..." as in cfg_ectype's reward_diff columns; types as in BoxRewardType.
        CommonReward reward = NGUITools.ParseReward("2:0:300;1:0:5000;7:10101:3;5:2001:1;1:0:500");
        Assert.Equal((300, 5500, 0), (reward.diamond, reward.gold, reward.energy));
        Assert.Equal(new[] { (0, 10101, 3), (1, 2001, 1) },
            reward.item.ConvertAll(d => (d.type, d.itemId, d.num)).ToArray());

        // The limit counts entries; the grid gets the currencies, then each drop.
        CommonReward firstTwo = NGUITools.ParseReward("2:0:300;7:10101:3;1:0:5000", 2);
        Assert.Equal((300, 0, 1), (firstTwo.diamond, firstTwo.gold, firstTwo.item.Count));
        var cells = NGUITools.ParseArrayList(firstTwo);
        Assert.Equal(2, cells.Count);
        Assert.Equal(new object[] { BoxRewardType.diamond, 300 }, (object[])cells[0]);
        Assert.Equal(BoxRewardType.item, ((object[])cells[1])[0]);
        Assert.Same(firstTwo.item[0], ((object[])cells[1])[1]);
        Assert.Empty(NGUITools.ParseReward("").item);
    }
}
