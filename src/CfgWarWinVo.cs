/// <summary>
/// Forces war streak reward: after win_count wins, gold, diamonds or an item (the first non-zero).
/// </summary>
public class CfgWarWinVo
{
    public int id;
    public int win_count;
    public int gold;
    public int diamond;
    public int item;
    public int num;

    public CfgWarWinVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            win_count = int.Parse(arr[1]);
            gold = int.Parse(arr[2]);
            diamond = int.Parse(arr[3]);
            item = int.Parse(arr[4]);
            num = int.Parse(arr[5]);
        }
    }
}
