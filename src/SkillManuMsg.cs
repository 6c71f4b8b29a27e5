/*
 * Two request packets, each pairing a default-built proto request in data with its opcode set in
 * the constructor.
 */
using com.torlebex.xxjn.proto;
/// <summary>
/// 征召协议
///</summary>
public class CManuPacket : BasePacket
{
    public ManuRequest data = new ManuRequest();
    public CManuPacket()
    {
        pktType = Opcodes.REQUEST_MANU;
    }
}

public class GetManuPacket : BasePacket
{
    public GetManuRequest data = new GetManuRequest();
    public GetManuPacket()
    {
        pktType = Opcodes.REQUEST_GETMANU;
    }
}
