/*
 * Two dial request packets, each pairing a freshly built request object with its own opcode set at
 * construction.
 */
using com.torlebex.xxjn.proto;

// 获取转盘次数
public class GetDialPacket : BasePacket
{
    public GetDialRequest data = new GetDialRequest();
    public GetDialPacket()
    {
        pktType = Opcodes.REQUEST_GET_DIAL_INFO;
    }
}

// 转盘抽取
public class DialPacket : BasePacket
{
    public DialRequest data = new DialRequest();
    public DialPacket()
    {
        pktType = Opcodes.REQUEST_DIAL;
    }
}
