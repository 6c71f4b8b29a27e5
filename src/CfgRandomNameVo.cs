/// <summary>
/// Random name part. The id range decides the part: up to AppConst.roleNameXingMustId a
/// surname, up to roleNameMingMustId a first part, above it the part after the dot.
/// </summary>
public class CfgRandomNameVo
{
    public int id;
    public string name;

    public CfgRandomNameVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        }
    }
}
