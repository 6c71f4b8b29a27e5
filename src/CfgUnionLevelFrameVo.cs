/// <summary>
/// Guild frame shown from guild level `level` on; icon is the sprite name.
/// </summary>
public class CfgUnionLevelFrameVo
{
    public int id;
    public int level;
    public string icon;

    public CfgUnionLevelFrameVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            level = int.Parse(arr[1]);
            icon = arr[2];
        }
    }
}
