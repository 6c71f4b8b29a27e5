/// <summary>
/// Pairs a growth-fund config entry with its purchase-and-claim state for one list row.
/// </summary>
public class GrowUpFundInfo
{
    public enum GrowUpFundState
    {
        NO_BUY,  //未购买
        BUY_CANNOT_GET, //购买没有满足条件
        BUY_CAN_GET_NO_GET,  //符合条件没有领取
        BUY_ALREADY_GET, //已经领取
    }
    public CfgActGrowUpFundVo vo;
    public GrowUpFundState state;
}
