/// <summary>
/// World boss lottery prize: an item and its count.
/// </summary>
public class StaticWorldBossPickPrizeDetailVo
{
    public int id;
    public int item_id;
    public int num;

    public StaticWorldBossPickPrizeDetailVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            item_id = int.Parse(arr[1]);
            num = int.Parse(arr[2]);
        }
    }
}
