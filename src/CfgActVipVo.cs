/// <summary>
/// Parses twelve columns by position: id, vip, gold and diamond, then four item/count pairs at
/// indices 4–11. A null or short input throws rather than leaving defaults.
/// </summary>
public class CfgActVipVo  {
	public int id;
	public int vip;
	public int gold;
	public int diamond;
    public int item_1;
	public int num_1;
	public int item_2;
	public int num_2;
	public int item_3;
	public int num_3;
	public int item_4;
	public int num_4;

	public CfgActVipVo (string[] arr) {
		id = int.Parse (arr[0]);
		vip = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_1 = int.Parse (arr[4]);
		num_1 = int.Parse (arr[5]);
		item_2 = int.Parse (arr[6]);
		num_2 = int.Parse (arr[7]);
		item_3 = int.Parse (arr[8]);
		num_3 = int.Parse (arr[9]);
		item_4 = int.Parse (arr[10]);
		num_4 = int.Parse (arr[11]);
	}
}
