/// <summary>
/// What a ship needs to reach `level`: gold, diamonds and up to three items (id 0 for none).
/// </summary>
public class CfgShipLevelupVo
{
    public int ship_id;
    public int level;
    public int gold;
    public int diamond;
    public int item_id1;
    public int item_num1;
    public int item_id2;
    public int item_num2;
    public int item_id3;
    public int item_num3;

    public CfgShipLevelupVo(string[] arr = null)
    {
        if (arr != null)
        {
            ship_id = int.Parse(arr[0]);
            level = int.Parse(arr[1]);
            gold = int.Parse(arr[2]);
            diamond = int.Parse(arr[3]);
            item_id1 = int.Parse(arr[4]);
            item_num1 = int.Parse(arr[5]);
            item_id2 = int.Parse(arr[6]);
            item_num2 = int.Parse(arr[7]);
            item_id3 = int.Parse(arr[8]);
            item_num3 = int.Parse(arr[9]);
        }
    }
}
