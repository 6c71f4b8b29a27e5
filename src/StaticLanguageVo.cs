/// <summary>
/// Notice text: a title and a content that may hold {0} placeholders.
/// </summary>
public class StaticLanguageVo
{
    public int id;
    public string desc;
    public string content;

    public StaticLanguageVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
            content = GameTools.GetErrCodeText(int.Parse(arr[2]));
        }
    }
}
