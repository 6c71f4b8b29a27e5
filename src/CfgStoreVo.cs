/// <summary>
/// Store row; only the id is read.
/// </summary>
public class CfgStoreVo
{
    public int id;

    public CfgStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
        }
    }
}
