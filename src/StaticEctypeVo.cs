/// <summary>
/// One dungeon row; a null array leaves all properties at defaults.
/// </summary>
public class StaticEctypeVo
{
    /// <summary>
    /// Needs at least 26 columns in a fixed order; a short row throws when indexed.
    /// </summary>
    public StaticEctypeVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            chapter_id = int.Parse(arr[1]);
            // Name and description columns hold numeric codes that are resolved to text here.
            name = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
            desc = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
            pre_id = int.Parse(arr[4]);
            energy = int.Parse(arr[5]);
            fail_return_energy = int.Parse(arr[6]);
            level = int.Parse(arr[7]);
            day_atk_num = int.Parse(arr[8]);
            // Columns 9 to 14 stay raw strings; the formats are given in the property notes.
            soul_diff1 = (arr[9]);
            soul_diff2 = (arr[10]);
            soul_diff3 = (arr[11]);
            reward_diff1 = (arr[12]);
            reward_diff2 = (arr[13]);
            reward_diff3 = (arr[14]);
            bg_img = int.Parse(arr[15]);
            sweep_extra_item = int.Parse(arr[16]);
            sweep_extra_item_num = int.Parse(arr[17]);
            icon = int.Parse(arr[18]);
            type = int.Parse(arr[19]);
            ship_assembling_id_diff1 = int.Parse(arr[20]);
            ship_level_diff1 = int.Parse(arr[21]);
            ship_assembling_id_diff2 = int.Parse(arr[22]);
            ship_level_diff2 = int.Parse(arr[23]);
            ship_assembling_id_diff3 = int.Parse(arr[24]);
            ship_level_diff3 = int.Parse(arr[25]);
        }
    }

    public int id { get; private set; }

    /// <summary>
    /// 章节ID
    /// </summary>
    public int chapter_id { get; private set; }
    /// <summary>
    /// 名称
    /// </summary>
    public string name { get; private set; }

    /// <summary>
    /// 描述
    /// </summary>
    public string desc { get; private set; }

    /// <summary>
    /// 前置副本
    /// </summary>
    public int pre_id { get; private set; }

    /// <summary>
    /// 竞技场消耗战灵点
    /// </summary>
    public int energy { get; private set; }

    /// <summary>
    /// 大世界失败返还卧龙沉睡点
    /// </summary>
    public int fail_return_energy { get; private set; }

    /// <summary>
    /// 可进入等级
    /// </summary>
    public int level { get; private set; }

    /// <summary>
    /// 每日可攻打次数
    /// </summary>
    public int day_atk_num { get; private set; }

    /// <summary>
    /// 小关卡难度1
    /// id_1:num_1;id_2:num_2								
    /// </summary>
    public string soul_diff1 { get; private set; }

    /// <summary>
    /// 小关卡难度2
    /// </summary>
    public string soul_diff2 { get; private set; }

    /// <summary>
    /// 小关卡难度3
    /// </summary>
    public string soul_diff3 { get; private set; }

    /// <summary>
    /// 难度1奖励	
    /// type_1:id_1:num_1;type_2:id_2:num_2
    /// </summary>
    public string reward_diff1 { get; private set; }

    /// <summary>
    /// 难度2奖励
    /// </summary>
    public string reward_diff2 { get; private set; }

    /// <summary>
    /// 难度3奖励
    /// </summary>
    public string reward_diff3 { get; private set; }

    /// <summary>
    /// 背景图片
    /// </summary>
    public int bg_img { get; private set; }

    /// <summary>
    /// XX	额外扫荡消耗道具
    /// </summary>
    public int sweep_extra_item { get; private set; }

    /// <summary>
    /// XX	额外扫荡消耗道具数量
    /// </summary>
    public int sweep_extra_item_num { get; private set; }

    /// <summary>
    /// 副本难度icon
    /// </summary>
    public int icon { get; private set; }

    /// <summary>
    /// 地图类型
    /// </summary>
    public int type { get; private set; }

    /// <summary>
    /// AI难度1 ID
    /// </summary>
    public int ship_assembling_id_diff1 { get; private set; }

    /// <summary>
    /// AI难度1 战力评估
    /// </summary>
    public int ship_level_diff1 { get; private set; }

    /// <summary>
    /// AI难度2 ID
    /// </summary>
    public int ship_assembling_id_diff2 { get; private set; }

    /// <summary>
    /// AI难度2 战力评估
    /// </summary>
    public int ship_level_diff2 { get; private set; }
    
    /// <summary>
    /// AI难度3 ID
    /// </summary>
    public int ship_assembling_id_diff3 { get; private set; }

    /// <summary>
    /// AI难度3 战力评估
    /// </summary>
    public int ship_level_diff3 { get; private set; }
}
