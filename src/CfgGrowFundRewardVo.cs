/// <summary>
/// Growth fund return: at role level `level` the fund pays back its diamond price times rebate.
/// </summary>
public class CfgGrowFundRewardVo
{
    public int id;
    public int level;
    public double rebate;

    public CfgGrowFundRewardVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            level = int.Parse(arr[1]);
            rebate = double.Parse(arr[2], System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
