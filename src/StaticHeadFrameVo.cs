/// <summary>
/// Head frame: its name and the requirement shown for it.
/// </summary>
public class StaticHeadFrameVo
{
    public int id;
    public string name;
    public string desc;

    public StaticHeadFrameVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
        }
    }
}
