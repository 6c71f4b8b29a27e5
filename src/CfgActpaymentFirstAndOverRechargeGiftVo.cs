/// <summary>
/// Parses a twenty-column row: two text keys resolved through GameTools.GetErrCodeText, then type
/// and cost, then five reward/count pairs at indices 5–14. After those come front and two icon
/// names kept as raw strings. Gold and diamond come last, at 18 and 19, apart from the other
/// rewards, so adding a column anywhere earlier shifts both.
/// </summary>
public class CfgActpaymentFirstAndOverRechargeGiftVo  {
	public int id;
    public string name;
    public string des;
    public int type;
    public int cost;
	public int reward_1;
	public int num_1;
	public int reward_2;
	public int num_2;
	public int reward_3;
	public int num_3;
	public int reward_4;
	public int num_4;
	public int reward_5;
	public int num_5;
	public int front;
	public string icon;
	public string title_icon;
	public int gold;
	public int diamond;

	public CfgActpaymentFirstAndOverRechargeGiftVo (string[] arr) {
		id = int.Parse (arr[0]);
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        des = GameTools.GetErrCodeText(int.Parse(arr[2]));
        type = int.Parse (arr[3]);
        cost = int.Parse (arr[4]);
		reward_1 = int.Parse (arr[5]);
		num_1 = int.Parse (arr[6]);
		reward_2 = int.Parse (arr[7]);
		num_2 = int.Parse (arr[8]);
		reward_3 = int.Parse (arr[9]);
		num_3 = int.Parse (arr[10]);
		reward_4 = int.Parse (arr[11]);
		num_4 = int.Parse (arr[12]);
		reward_5 = int.Parse (arr[13]);
		num_5 = int.Parse (arr[14]);
		front = int.Parse (arr[15]);
		icon = arr[16];
		title_icon = arr[17];
		gold = int.Parse (arr[18]);
		diamond = int.Parse (arr[19]);
	}
}
