/// <summary>
/// Six columns, the last a text key resolved through GameTools.GetErrCodeText. A null row is
/// skipped, leaving the integers at 0 and dialog_desc null.
/// </summary>
public class CfgStoryDialogVo  {
	public int id;
	public int scence_id;
	public int girl_id;
	public int dialog_type;
    public int response_type;
    public string dialog_desc;

	public CfgStoryDialogVo (string[] arr) {
		if (arr != null){
			id = int.Parse (arr[0]);
			scence_id = int.Parse (arr[1]);
			girl_id = int.Parse(arr[2]);
			dialog_type = int.Parse(arr[3]);
            response_type = int.Parse(arr[4]);
            dialog_desc = GameTools.GetErrCodeText(int.Parse(arr[5]));
        }
	}
}
