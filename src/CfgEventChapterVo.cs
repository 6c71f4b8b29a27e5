/// <summary>
/// Event chapter row: id and day_atk_num parse as integers, name and desc come from
/// GameTools.GetErrCodeText using the ids in columns 1 and 2, and week_day stays raw text.
/// </summary>
public class CfgEventChapterVo
{
    public CfgEventChapterVo(string[] arr = null)
    {
        if (arr != null)
        {
			id = int.Parse(arr[0]);
		    name = GameTools.GetErrCodeText(int.Parse(arr[1]));
		    desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
		    week_day = arr[3];
		    day_atk_num = int.Parse(arr[4]);
		}
    }
    public int id;
    /// <summary>
    /// 章节名称
    /// </summary>
    public string name;
    /// <summary>
    /// 描述
    /// </summary>
    public string desc;
    /// <summary>
    /// 每周开启日期
    /// </summary>
    public string week_day;
    /// <summary>
    /// 每日攻击次数
    /// </summary>
    public int day_atk_num;
}
