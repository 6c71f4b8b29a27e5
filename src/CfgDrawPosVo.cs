/// <summary>
/// Hero draw position row; only the id is read.
/// </summary>
public class CfgDrawPosVo
{
    public int id;

    public CfgDrawPosVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
        }
    }
}
