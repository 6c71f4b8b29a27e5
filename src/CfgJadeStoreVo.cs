/// <summary>
/// Black market entry. money_type 1 is paid in gold, any other value in diamonds.
/// </summary>
public class CfgJadeStoreVo
{
    public int id;
    public int item_id;
    public int money_type;
    public int per_num;
    public int cost;

    public CfgJadeStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            item_id = int.Parse(arr[1]);
            money_type = int.Parse(arr[2]);
            per_num = int.Parse(arr[3]);
            cost = int.Parse(arr[4]);
        }
    }
}
