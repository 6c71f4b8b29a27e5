using com.torlebex.xxjn.proto;


/// <summary>
/// Fist requests take the contiguous codes 210 to 214.
/// </summary>
public class GetFistInfoPacket : BasePacket
{
    public GetFistInfoRequest data = new GetFistInfoRequest();
    public GetFistInfoPacket()
    {
        pktType = 210;
    }
}
public class MatchFistPacket : BasePacket
{
    public MatchFistRequest data = new MatchFistRequest();
    public MatchFistPacket()
    {
        pktType = 211;
    }
}
public class FistPacket : BasePacket
{
    public FistRequest data = new FistRequest();
    public FistPacket()
    {
        pktType = 212;
    }
}
public class AtkFistPacket : BasePacket
{
    public AtkFistRequest data = new AtkFistRequest();
    public AtkFistPacket()
    {
        pktType = 213;
    }
}

public class GetFistOpenStatePacket : BasePacket
{
    public GetFistOpenStateRequest data = new GetFistOpenStateRequest();
    public GetFistOpenStatePacket()
    {
        pktType = 214;
    }
}
