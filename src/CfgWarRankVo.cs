/// <summary>
/// Forces war daily reward by group level and rank. Reward types: 1 gold, 2 diamonds, 3 item, 4 ship equipment.
/// </summary>
public class CfgWarRankVo
{
    public int id;
    public int level;
    public int ranking;
    public int rank_change;
    public int win_1_type;
    public int win_1_id;
    public int win_1_number;
    public int lose_1_type;
    public int lose_1_id;
    public int lose_1_number;

    public CfgWarRankVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            level = int.Parse(arr[1]);
            ranking = int.Parse(arr[2]);
            rank_change = int.Parse(arr[3]);
            win_1_type = int.Parse(arr[4]);
            win_1_id = int.Parse(arr[5]);
            win_1_number = int.Parse(arr[6]);
            lose_1_type = int.Parse(arr[7]);
            lose_1_id = int.Parse(arr[8]);
            lose_1_number = int.Parse(arr[9]);
        }
    }
}
