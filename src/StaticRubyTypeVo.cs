/// <summary>
/// Battle reminder text, by id.
/// </summary>
public class StaticRubyTypeVo
{
    public int id;
    public string desc;

    public StaticRubyTypeVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
        }
    }
}
