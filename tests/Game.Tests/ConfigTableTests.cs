using Xunit;

public class ConfigTableTests
{
    [Fact]
    public void EquipStrengthLevelIsTheLastRowWhoseSumCostIsPaid()
    {
        var pool = new CfgEquipStrenthPool();
        pool.AddData(new[]
        {
            "id\tquality\ttype\tlv\tup\tcostId\tcostNum\tsingle\tsum\trate",
            "1\t2\t1\t1\t0.5\t10\t1\t100\t100\t100\r",
            "2\t2\t1\t2\t1.5\t10\t1\t200\t300\t90",
            "3\t2\t1\t3\t2.5\t10\t1\t300\t600\t80",
            "",
        });
        Assert.Equal(0, pool.GetLevelByCost(2, 1, 99));
        Assert.Equal(2, pool.GetLevelByCost(2, 1, 599));
        Assert.Equal(3, pool.GetEquipStrenthVo(2, 1, 3).strenthLv);
        Assert.Null(pool.GetEquipStrenthVo(3, 1, 1));
    }
}
