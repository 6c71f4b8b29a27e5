/// <summary>
/// Timed exchange row; only the id is read.
/// </summary>
public class StaticActTimeExchangeVo
{
    public int id;

    public StaticActTimeExchangeVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
        }
    }
}
