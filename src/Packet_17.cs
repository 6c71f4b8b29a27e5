using com.torlebex.xxjn.proto;

// 获取转盘次数
public class GetDialPacket : BasePacket
{
    public GetDialRequest data = new GetDialRequest();
    public GetDialPacket()
    {
        pktType = 170;
    }
}

// 转盘抽取
public class DialPacket : BasePacket
{
    public DialRequest data = new DialRequest();
    public DialPacket()
    {
        pktType = 171;
    }
}
