/// <summary>
/// Ship skill slot field_number: the ship level that opens it and its unlock cost (item id 0 for none).
/// </summary>
public class CfgShipUnlockVo
{
    public int ship_id;
    public int field_number;
    public int up_level;
    public int gold;
    public int diamond;
    public int item_id1;
    public int item_num1;
    public int item_id2;
    public int item_num2;
    public int item_id3;
    public int item_num3;

    public CfgShipUnlockVo(string[] arr = null)
    {
        if (arr != null)
        {
            ship_id = int.Parse(arr[0]);
            field_number = int.Parse(arr[1]);
            up_level = int.Parse(arr[2]);
            gold = int.Parse(arr[3]);
            diamond = int.Parse(arr[4]);
            item_id1 = int.Parse(arr[5]);
            item_num1 = int.Parse(arr[6]);
            item_id2 = int.Parse(arr[7]);
            item_num2 = int.Parse(arr[8]);
            item_id3 = int.Parse(arr[9]);
            item_num3 = int.Parse(arr[10]);
        }
    }
}
