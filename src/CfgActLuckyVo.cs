/// <summary>
/// Parses a fifteen-column row. It reads id, then a price as a float with the invariant culture, so
/// "6.99" parses the same under any device locale. Three min/max/weight triples follow at indices
/// 2–10, and four identifier cells at 11–14 are kept as raw strings without parsing.
/// </summary>
public class CfgActLuckyVo  {
	public int id;
	public float rmb;
	public int min_diamond_1;
	public int max_diamond_1;
	public int weight_1;
	public int min_diamond_2;
	public int max_diamond_2;
	public int weight_2;
	public int min_diamond_3;
	public int max_diamond_3;
	public int weight_3;
    public string googleId;
    public string adjustTrackToken;
    public string ios_id;
    public string samsung_id;

    public CfgActLuckyVo (string[] arr) {
		id = int.Parse (arr[0]);
		rmb = float.Parse (arr[1], System.Globalization.CultureInfo.InvariantCulture);
		min_diamond_1 = int.Parse (arr[2]);
		max_diamond_1 = int.Parse (arr[3]);
		weight_1 = int.Parse (arr[4]);
		min_diamond_2 = int.Parse (arr[5]);
		max_diamond_2 = int.Parse (arr[6]);
		weight_2 = int.Parse (arr[7]);
		min_diamond_3 = int.Parse (arr[8]);
		max_diamond_3 = int.Parse (arr[9]);
		weight_3 = int.Parse (arr[10]);
        googleId = arr[11];
        adjustTrackToken = arr[12];
        ios_id = arr[13];
        samsung_id = arr[14];
	}
}
