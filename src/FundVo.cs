/*
 * Holds one grow-fund reward row's bought flag, claim state and price, and passes itself to
 * updateSignal whenever Update runs.
 */
using com.torlebex.xxjn.proto;

public class FundVo
{
    public enum State
    {
        canNotGet,//不能获取
        canGetNotUse,//可获取，未领取，
        canGetAleadyUse,//可获取，已领取
    }

    public bool isBuy;

    public CfgGrowFundRewardVo cfgFundRewardVo;

    public State curState = State.canNotGet;

    public double rewardPrice;

    public Callback<FundVo> updateSignal;

    public void Update()
    {
        if (updateSignal != null) updateSignal(this);
    }
}
