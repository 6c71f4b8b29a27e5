/// <summary>
/// Parses nine columns: seven floats read with the invariant culture, so a "1.5" cell gives 1.5
/// under any device locale, and a text key at index 8 resolved through GameTools.GetErrCodeText. A
/// null row leaves every number at 0 and desc null.
/// </summary>
public class StaticWealWeekVo  {
	public int id;
	public float ectype_exp_gold;
	public float tower_jade;
	public float black_store_cost;
	public float buy_gold;
	public float ectype_soul_frag;
	public float arena;
    public float eventDouble;
    public string desc;

    public StaticWealWeekVo (string[] arr) {
		if (arr != null){
			id = int.Parse (arr[0]);
			ectype_exp_gold = float.Parse (arr[1], System.Globalization.CultureInfo.InvariantCulture);
			tower_jade = float.Parse (arr[2], System.Globalization.CultureInfo.InvariantCulture);
			black_store_cost = float.Parse (arr[3], System.Globalization.CultureInfo.InvariantCulture);
			buy_gold = float.Parse (arr[4], System.Globalization.CultureInfo.InvariantCulture);
			ectype_soul_frag = float.Parse (arr[5], System.Globalization.CultureInfo.InvariantCulture);
			arena = float.Parse (arr[6], System.Globalization.CultureInfo.InvariantCulture);
			eventDouble = float.Parse (arr[7], System.Globalization.CultureInfo.InvariantCulture);
            desc = GameTools.GetErrCodeText(int.Parse(arr[8]));
        }
	}
}
