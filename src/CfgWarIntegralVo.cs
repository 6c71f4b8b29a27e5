/// <summary>
/// Forces war score reward by group level. Reward types: 1 gold, 2 diamonds, 3 item, 4 ship equipment.
/// </summary>
public class CfgWarIntegralVo
{
    public int id;
    public int level;
    public int point;
    public int reward_type;
    public int reward_type_id;
    public int reward_type_number;

    public CfgWarIntegralVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            level = int.Parse(arr[1]);
            point = int.Parse(arr[2]);
            reward_type = int.Parse(arr[3]);
            reward_type_id = int.Parse(arr[4]);
            reward_type_number = int.Parse(arr[5]);
        }
    }
}
