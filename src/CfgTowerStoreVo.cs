/// <summary>
/// Tower store entry: the item, how many one purchase gives and its price.
/// </summary>
public class CfgTowerStoreVo
{
    public int id;
    public int item_id;
    public int per_num;
    public int cost;

    public CfgTowerStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            item_id = int.Parse(arr[1]);
            per_num = int.Parse(arr[2]);
            cost = int.Parse(arr[3]);
        }
    }
}
