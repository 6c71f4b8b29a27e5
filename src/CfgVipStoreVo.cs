/// <summary>
/// VIP store row; only the id is read.
/// </summary>
public class CfgVipStoreVo
{
    public int id;

    public CfgVipStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
        }
    }
}
