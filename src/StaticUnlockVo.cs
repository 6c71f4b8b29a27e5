/// <summary>
/// Six columns: icon is kept as raw text, while name and desc come from integer keys via
/// GameTools.GetErrCodeText. Private setters keep every assignment inside the constructor, and a
/// null or omitted row leaves the defaults.
/// </summary>
public class StaticUnlockVo  {
	public int id{get;private set;}
	public int lv{get;private set;}
	public string icon{get;private set;}
	public string name{get;private set;}
	public string desc{get;private set;}
    public int type { get; private set; }

	public StaticUnlockVo(string[] arr = null){
		if (arr != null) {
			id = int.Parse(arr[0]);
			lv = int.Parse(arr[1]);
			icon = arr[2];
			name = GameTools.GetErrCodeText(int.Parse(arr[3]));
			desc = GameTools.GetErrCodeText(int.Parse(arr[4]));
			type = int.Parse(arr[5]);
		}
	}
}
