/// <summary>
/// Recharge offer. cost is the money price; the store ids of the platforms stay raw strings.
/// days above 0 marks a card that pays day_diamond each day for that many days.
/// </summary>
public class CfgRechargeStoreVo
{
    public int id;
    public string name;
    public string desc;
    public string desc_common;
    public int icon;
    public float cost;
    public int diamond;
    public int extra_diamond;
    public int day_diamond;
    public int days;
    public string googleId;
    public string adjustTrackToken;
    public string ios_id;
    public string samsung_id;

    public CfgRechargeStoreVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            name = GameTools.GetErrCodeText(int.Parse(arr[1]));
            desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
            desc_common = GameTools.GetErrCodeText(int.Parse(arr[3]));
            icon = int.Parse(arr[4]);
            cost = float.Parse(arr[5]);
            diamond = int.Parse(arr[6]);
            extra_diamond = int.Parse(arr[7]);
            day_diamond = int.Parse(arr[8]);
            days = int.Parse(arr[9]);
            googleId = arr[10];
            adjustTrackToken = arr[11];
            ios_id = arr[12];
            samsung_id = arr[13];
        }
    }
}
