using com.torlebex.xxjn.proto;
using UnityEngine;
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

    [Fact]
    public void GridLaysOutActiveChildrenInCellsByName()
    {
        EngineLoop.Reset();
        var grid = new GameObject("Grid").AddComponent<UIGrid>();
        grid.cellWidth = 100f;
        grid.cellHeight = 50f;
        grid.maxPerLine = 2;
        grid.sorting = UIGrid.Sorting.Alphabetic;
        foreach (string name in new[] { "d", "b", "x", "a", "c" })
            new GameObject(name).transform.parent = grid.transform;
        grid.transform.Find("x").gameObject.SetActive(false);

        grid.Reposition();
        Vector3 At(string n) => grid.transform.Find(n).localPosition;
        Assert.Equal(new[] { new Vector3(0, 0), new Vector3(100, 0), new Vector3(0, -50), new Vector3(100, -50) },
            new[] { At("a"), At("b"), At("c"), At("d") });

        // repositionNow waits for the next Update; vertical grids fill columns first.
        grid.arrangement = UIGrid.Arrangement.Vertical;
        grid.repositionNow = true;
        Assert.Equal(new Vector3(100, 0), At("b"));
        EngineLoop.RunFrame();
        Assert.Equal(new[] { new Vector3(0, -50), new Vector3(100, 0) }, new[] { At("b"), At("c") });
    }
}
