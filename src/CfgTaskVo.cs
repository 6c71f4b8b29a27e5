/// <summary>
/// Task or achievement. type_top is the category tab; reward is "type:id:num" entries joined by ";".
/// </summary>
public class CfgTaskVo
{
    public int id;
    public int type_top;
    public string name;
    public string desc;
    public string reward;

    public CfgTaskVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            type_top = int.Parse(arr[1]);
            name = GameTools.GetErrCodeText(int.Parse(arr[2]));
            desc = GameTools.GetErrCodeText(int.Parse(arr[3]));
            reward = arr[4];
        }
    }
}
