/// <summary>
/// Arena store row; it needs six integer columns and throws on empty cells.
/// </summary>
public class CfgArenaStoreVo
{
    public CfgArenaStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            item_id = int.Parse(arr[1]);
            soul_id = int.Parse(arr[2]);
            per_num = int.Parse(arr[3]);
            cost = int.Parse(arr[4]);
            num = int.Parse(arr[5]);
        }
    }

    public int id;
    /// <summary>
    /// 物品ID
    /// </summary>
    public int item_id;

    /// <summary>
    ///对应将灵id	
    /// </summary>
    public int soul_id;

    /// <summary>
    /// 每次兑换数量
    /// </summary>
    public int per_num;

    /// <summary>
    /// 消耗战场战功
    /// </summary>
    public int cost;

    /// <summary>
    /// 每日限兑换
    /// </summary>
    public int num;
}
