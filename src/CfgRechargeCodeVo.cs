/// <summary>
/// Product code of a recharge offer on a channel, found by recharge id and recharge type.
/// </summary>
public class CfgRechargeCodeVo
{
    public int recharge_id;
    public int recharge_type;
    public int coolPad_code;
    public int commodity_code;

    public CfgRechargeCodeVo(string[] arr = null)
    {
        if (arr != null)
        {
            recharge_id = int.Parse(arr[0]);
            recharge_type = int.Parse(arr[1]);
            coolPad_code = int.Parse(arr[2]);
            commodity_code = int.Parse(arr[3]);
        }
    }
}
