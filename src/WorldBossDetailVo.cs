/// <summary>
/// World boss of a day: which boss it is and its name.
/// </summary>
public class WorldBossDetailVo
{
    public int id;
    public int boss_id;
    public string boss_name;

    public WorldBossDetailVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            boss_id = int.Parse(arr[1]);
            boss_name = GameTools.GetErrCodeText(int.Parse(arr[2]));
        }
    }
}
