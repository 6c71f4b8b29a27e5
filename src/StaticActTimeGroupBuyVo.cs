/// <summary>
/// Group-buy step: from num buyers on, the price is cost; outcome is what one purchase gives.
/// cost and outcome are reward strings ("type:id:num;...").
/// </summary>
public class StaticActTimeGroupBuyVo
{
    public int id;
    public int num;
    public string cost;
    public string outcome;

    public StaticActTimeGroupBuyVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            num = int.Parse(arr[1]);
            cost = arr[2];
            outcome = arr[3];
        }
    }
}
