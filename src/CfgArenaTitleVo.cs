/// <summary>
/// One arena title row from a tab-split line: id, fame_floor, arena_score and gold parse as
/// integers, and name comes from GameTools.GetErrCodeText given the integer in column 1; a null
/// array leaves every field at its default.
/// </summary>
public class CfgArenaTitleVo
{
    public CfgArenaTitleVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
            fame_floor = int.Parse(arr[2]);
            arena_score = int.Parse(arr[3]);
            gold = int.Parse(arr[4]);
        }
    }

    public int id;
    /// <summary>
    /// 头衔名
    /// </summary>
    public string name;

    /// <summary>
    /// 突破声望	
    /// </summary>
    public int fame_floor;
    
    /// <summary>
    /// 战功奖励
    /// </summary>
    public int arena_score;
    
    /// <summary>
    /// 金币奖励
    /// </summary>
    public int gold;
}
