/// <summary>
/// 远征最大队伍数
/// </summary>
public class StaticExpeditionMaxTeamVo {

    public int id;
    public int teamNum;

    /// <summary>
    /// Needs two integer columns; unlike the guarded row types, a null array throws here.
    /// </summary>
    public StaticExpeditionMaxTeamVo(string[] arr) {
        id = int.Parse(arr[0]);
        teamNum = int.Parse(arr[1]);
    }
}
