/// <summary>
/// Daily task. reward is "type:id:num" entries joined by ";", as NGUITools.ParseReward reads it.
/// </summary>
public class CfgDailyTaskVo
{
    public int id;
    public string name;
    public string desc;
    public string reward;

    public CfgDailyTaskVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
            reward = arr[3];
        }
    }
}
