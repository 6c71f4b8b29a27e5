/// <summary>
/// World boss dialogue shown when the boss reaches boss_hp.
/// </summary>
public class StaticWorldBossTalkVo
{
    public int boss_hp;
    public string boss_talk;
    public string player_talk;

    public StaticWorldBossTalkVo(string[] arr = null)
    {
        if (arr != null)
        {
            boss_hp = int.Parse(arr[0]);
            boss_talk = GameTools.GetErrCodeText(int.Parse(arr[1]));
            player_talk = GameTools.GetErrCodeText(int.Parse(arr[2]));
        }
    }
}
