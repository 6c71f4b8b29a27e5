/// <summary>
/// Ship equipment buff. sort (a ShipBuffType), type (a ShipEquipBuffType), pair and strength stay
/// raw strings, parsed by their readers; number1 to number3 are the effect values.
/// </summary>
public class cfg_ship_buff
{
    public int id;
    public string name;
    public string des;
    public string icon;
    public string sort;
    public string type;
    public string pair;
    public string strength;
    public int number1;
    public int number2;
    public int number3;

    public cfg_ship_buff(string[] arr)
    {
        id = int.Parse(arr[0]);
        name = GameTools.GetErrCodeText(int.Parse(arr[1]));
        des = GameTools.GetErrCodeText(int.Parse(arr[2]));
        icon = arr[3];
        sort = arr[4];
        type = arr[5];
        pair = arr[6];
        strength = arr[7];
        number1 = int.Parse(arr[8]);
        number2 = int.Parse(arr[9]);
        number3 = int.Parse(arr[10]);
    }
}
