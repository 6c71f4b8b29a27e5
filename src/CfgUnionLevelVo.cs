/// <summary>
/// Guild level: donation points to reach the next level and the crystal yield per half hour.
/// </summary>
public class CfgUnionLevelVo
{
    public int id;
    public int donate_num;
    public int yield;

    public CfgUnionLevelVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            donate_num = int.Parse(arr[1]);
            yield = int.Parse(arr[2]);
        }
    }
}
