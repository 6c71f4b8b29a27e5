/// <summary>
/// Bundle offer; cost, old_cost and outcome are reward strings ("type:id:num;...").
/// </summary>
public class StaticActBuyWithOneVo
{
    public int id;
    public string cost;
    public string old_cost;
    public string outcome;

    public StaticActBuyWithOneVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            cost = arr[1];
            old_cost = arr[2];
            outcome = arr[3];
        }
    }
}
