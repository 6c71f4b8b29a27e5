/// <summary>
/// Timed purchase row; only the id is read.
/// </summary>
public class StaticActTimeBuyVo
{
    public int id;

    public StaticActTimeBuyVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
        }
    }
}
