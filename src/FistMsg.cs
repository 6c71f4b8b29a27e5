/*
 * Declares the fist request packets, each a BasePacket subclass with a new proto request in data
 * and its own opcode set in the constructor. The five classes are independent of one another, and
 * nothing here requires an order such as matching before attacking; any sequence is up to the code
 * that builds them.
 */
using com.torlebex.xxjn.proto;


public class GetFistInfoPacket : BasePacket
{
    public GetFistInfoRequest data = new GetFistInfoRequest();
    public GetFistInfoPacket()
    {
        pktType = Opcodes.REQUEST_GET_FIST_INFO;
    }
}
public class MatchFistPacket : BasePacket
{
    public MatchFistRequest data = new MatchFistRequest();
    public MatchFistPacket()
    {
        pktType = Opcodes.REQUEST_MATCH_FIST;
    }
}
public class FistPacket : BasePacket
{
    public FistRequest data = new FistRequest();
    public FistPacket()
    {
        pktType = Opcodes.REQUEST_FIST;
    }
}
public class AtkFistPacket : BasePacket
{
    public AtkFistRequest data = new AtkFistRequest();
    public AtkFistPacket()
    {
        pktType = Opcodes.REQUEST_ATK_FIST;
    }
}

public class GetFistOpenStatePacket : BasePacket
{
    public GetFistOpenStateRequest data = new GetFistOpenStateRequest();
    public GetFistOpenStatePacket()
    {
        pktType = Opcodes.REQUEST_GET_FIST_OPEN_STATE;
    }
}
