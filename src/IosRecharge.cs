/*
 * Request packet whose constructor sets pktType to a literal code.
 */
using com.torlebex.xxjn.proto;

// 补单
public class IosRecharge : BasePacket
{
    public IosRechargeRequest data = new IosRechargeRequest();
    public IosRecharge()
    {
        pktType = 153;
    }
}
