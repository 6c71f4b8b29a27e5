/// <summary>
/// Guild emblem: its name and icon number.
/// </summary>
public class CfgUnionEmblemVo
{
    public int id;
    public string name;
    public int icon;

    public CfgUnionEmblemVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            icon = int.Parse(arr[2]);
        }
    }
}
