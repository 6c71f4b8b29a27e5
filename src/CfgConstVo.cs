/// <summary>
/// Client constant: an integer value and the tip shown when a check on it fails.
/// </summary>
public class CfgConstVo
{
    public int id;
    public int value;
    public string desc;

    public CfgConstVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            value = int.Parse(arr[1]);
            // The tip is a text code, resolved when the row is loaded.
            desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
        }
    }
}
