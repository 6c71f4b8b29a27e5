/// <summary>
/// Recharge or spending gift step: cost is the amount to reach, as shown; outcome is a reward string.
/// </summary>
public class StaticActRechargeGiftVo
{
    public int id;
    public string cost;
    public string outcome;

    public StaticActRechargeGiftVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            cost = arr[1];
            outcome = arr[2];
        }
    }
}
