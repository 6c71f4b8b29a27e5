/// <summary>
/// Parses eight integer columns. Column 1 is cast straight to MilitaryManager.EnumMilitaryGroup,
/// and because an enum cast never validates, a number with no named member is stored as it is.
/// </summary>
public class CfgMilitaryForcesWarShipVo {
    public int id;
    public MilitaryManager.EnumMilitaryGroup team_id;
    public int ship_id;
    public int belong;
    public int count;
    public int kill_team_score;
    public int team_double_rate;
    public int self_double_rate;

    public CfgMilitaryForcesWarShipVo(string[] arr) {
        id = int.Parse(arr[0]);
        team_id = (MilitaryManager.EnumMilitaryGroup)int.Parse(arr[1]);
        ship_id = int.Parse(arr[2]);
        belong = int.Parse(arr[3]);
        count = int.Parse(arr[4]);
        kill_team_score = int.Parse(arr[5]);
        team_double_rate = int.Parse(arr[6]);
        self_double_rate = int.Parse(arr[7]);
    }
}
