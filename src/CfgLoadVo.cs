/// <summary>
/// Loading-screen hint, picked by id.
/// </summary>
public class CfgLoadVo
{
    public int id;
    public string desc;

    public CfgLoadVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
        }
    }
}
