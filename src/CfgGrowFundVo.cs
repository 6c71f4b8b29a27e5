/// <summary>
/// Growth fund: the VIP level needed to buy it and its price in diamonds.
/// </summary>
public class CfgGrowFundVo
{
    public int id;
    public int vip_lv;
    public int diamond;

    public CfgGrowFundVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            vip_lv = int.Parse(arr[1]);
            diamond = int.Parse(arr[2]);
        }
    }
}
