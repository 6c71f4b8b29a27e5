/// <summary>
/// Sign-in day: the VIP level from which its reward is doubled (0: none).
/// </summary>
public class CfgSignInVo
{
    public int id;
    public int vip_lv;

    public CfgSignInVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            vip_lv = int.Parse(arr[1]);
        }
    }
}
