/// <summary>
/// One chapter star reward row: id, chapter_id and star_num parse as integers from columns 0 to 2,
/// and star_reward keeps column 3 as raw text; a null array leaves defaults.
/// </summary>
public class CfgEctypeChapterRewardVo
{
    public CfgEctypeChapterRewardVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            chapter_id = int.Parse(arr[1]);
            star_num = int.Parse(arr[2]);
            star_reward = arr[3];
        }
    }

    public int id;
    /// <summary>
    /// 章节ID
    /// </summary>
    public int chapter_id;

    /// <summary>
    /// 星级数
    /// </summary>
    public int star_num;

    /// <summary>
    /// 奖励	type_1:id_1:num_1;type_2:id_2:num_2
    /// </summary>
    public string star_reward;
}
