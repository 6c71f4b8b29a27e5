/// <summary>
/// Growth fund row. The price is a float parsed with the invariant culture.
/// </summary>
public class CfgActGrowUpFundVo  {
	public int id;
	public string name;
	public float rmb;
	public int level;
	public int diamond;
    public string googleId;
    public string adjustTrackToken;
    public string ios_id;
    public string samsung_id;

	public CfgActGrowUpFundVo (string[] arr) {
		id = int.Parse (arr[0]);
        // The name is a text code, resolved when the row is loaded.
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        rmb = float.Parse (arr[2], System.Globalization.CultureInfo.InvariantCulture);
		level = int.Parse (arr[3]);
		diamond = int.Parse (arr[4]);
        // Columns 5 to 8 are store and tracking identifiers, kept as raw strings.
        googleId = arr[5];
        adjustTrackToken = arr[6];
        ios_id = arr[7];
        samsung_id = arr[8];
	}
}
