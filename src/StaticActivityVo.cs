/// <summary>
/// Eleven columns: two text keys, start_tm and end_tm kept as unparsed strings, and the day
/// counters parsed as integers. A null row leaves every field at its default, such as id 0 and name
/// null.
/// </summary>
public class StaticActivityVo  {
	public int id;
	public string name;
    public string desc;
	public string start_tm;
	public int start_after_open_date_days;
	public string end_tm;
	public int continue_days;
	public int pause_days;
	public int start_type;
	public int start_day;
	public int close_day;

	public StaticActivityVo (string[] arr) {
		if (arr != null) {
			id = int.Parse (arr [0]);
			name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
			start_tm = arr [3];
			start_after_open_date_days = int.Parse (arr [4]);
			end_tm = arr [5];
			continue_days = int.Parse (arr [6]);
			pause_days = int.Parse (arr [7]);
			start_type = int.Parse(arr[8]);
			start_day = int.Parse(arr[9]);
			close_day = int.Parse(arr[10]);
		}
	}
}
