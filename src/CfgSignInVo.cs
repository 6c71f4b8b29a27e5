/// <summary>
/// Sign-in day: the VIP level from which its reward is doubled (0: none), and the reward as
/// NGUITools.ParseReward reads it ("type:id:num").
/// </summary>
public class CfgSignInVo
{
    public int id;
    public int vip_lv;
    public string reward;

    public CfgSignInVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            vip_lv = int.Parse(arr[1]);
            reward = arr[2];
        }
    }
}
