/// <summary>
/// Parses one twelve-column row by position: id, time, gold and diamond, then four item id/count
/// pairs. item_id_k is read from index 2k+2 and item_num_k from 2k+3 (k = 4 gives 10 and 11). A
/// null or short array throws.
/// </summary>
public class CfgActLuckyPackageVo  {
	public int id;
	public int time;
	public int gold;
	public int diamond;
	public int item_id_1;
	public int item_num_1;
	public int item_id_2;
	public int item_num_2;
	public int item_id_3;
	public int item_num_3;
	public int item_id_4;
	public int item_num_4;

	public CfgActLuckyPackageVo (string[] arr) {
		id = int.Parse (arr[0]);
		time = int.Parse (arr[1]);
		gold = int.Parse (arr[2]);
		diamond = int.Parse (arr[3]);
		item_id_1 = int.Parse (arr[4]);
		item_num_1 = int.Parse (arr[5]);
		item_id_2 = int.Parse (arr[6]);
		item_num_2 = int.Parse (arr[7]);
		item_id_3 = int.Parse (arr[8]);
		item_num_3 = int.Parse (arr[9]);
		item_id_4 = int.Parse (arr[10]);
		item_num_4 = int.Parse (arr[11]);
	}
}
