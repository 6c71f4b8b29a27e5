/// <summary>
/// Guild donation: its gold or diamond price, the guild funds and donation points it adds, and three rewards.
/// </summary>
public class CfgUnionDonateVo
{
    public int id;
    public int donate_gold;
    public int donate_diamond;
    public int union_money;
    public int donate;
    public int reward_1;
    public int num_1;
    public int reward_2;
    public int num_2;
    public int reward_3;
    public int num_3;

    public CfgUnionDonateVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            donate_gold = int.Parse(arr[1]);
            donate_diamond = int.Parse(arr[2]);
            union_money = int.Parse(arr[3]);
            donate = int.Parse(arr[4]);
            reward_1 = int.Parse(arr[5]);
            num_1 = int.Parse(arr[6]);
            reward_2 = int.Parse(arr[7]);
            num_2 = int.Parse(arr[8]);
            reward_3 = int.Parse(arr[9]);
            num_3 = int.Parse(arr[10]);
        }
    }
}
