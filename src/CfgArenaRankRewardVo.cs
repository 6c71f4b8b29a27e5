/// <summary>
/// Arena rank reward row; it needs six integer columns in order.
/// </summary>
public class CfgArenaRankRewardVo
{
    public CfgArenaRankRewardVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            diamond = int.Parse(arr[1]);
            arena_score = int.Parse(arr[2]);
            gold = int.Parse(arr[3]);
            item_id = int.Parse(arr[4]);
            item_num = int.Parse(arr[5]);
        }
    }

    public int id;
    /// <summary>
    /// 钻石奖励	
    /// </summary>
    public int diamond;

    /// <summary>
    /// 战功奖励
    /// </summary>
    public int arena_score;

    /// <summary>
    /// 金币奖励
    /// </summary>
    public int gold;

    /// <summary>
    ///道具奖励ID	
    /// </summary>
    public int item_id;

    /// <summary>
    ///道具奖励数量	
    /// </summary>
    public int item_num;
}
