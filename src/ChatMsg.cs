/// <summary>
/// 其他协议
///</summary>

using com.torlebex.xxjn.proto;

/// <summary>
/// The only packet in this file; it follows the same request-plus-opcode pattern.
/// </summary>
public class ChatMsg : BasePacket
{
    public ChatRequest data = new ChatRequest();
    public ChatMsg()
    {
        pktType = Opcodes.REQUEST_CHATMSG;
    }
}
