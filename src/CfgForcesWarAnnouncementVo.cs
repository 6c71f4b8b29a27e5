/// <summary>
/// A null row leaves id 0 and content null; otherwise two columns are parsed.
/// </summary>
public class CfgForcesWarAnnouncementVo  {
	public int id;
	public string content;

	public CfgForcesWarAnnouncementVo (string[] arr) {
		if (arr != null){
			id = int.Parse (arr[0]);
			content = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}
	}
}
