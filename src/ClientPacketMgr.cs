using System.IO;
using System.Reflection;

/// <summary>
/// Turns a packet's protobuf message (its public field "data") into the body bytes that
/// Serializer.SendData puts after the header.
/// </summary>
public class ClientPacketMgr
{
    private static ClientPacketMgr instance;

    public static ClientPacketMgr getInstance()
    {
        if (instance == null)
        {
            instance = new ClientPacketMgr();
        }
        return instance;
    }

    /// <summary>
    /// A packet without a data field (HeatPacket) has an empty body. pktType is the code the header
    /// carries; the body does not depend on it.
    /// </summary>
    public MemoryStream ConvertClsToArr(BasePacket pkt, int pktType)
    {
        MemoryStream ms = new MemoryStream();
        FieldInfo field = pkt.GetType().GetField("data");
        if (field != null)
        {
            ProtoBuf.Serializer.NonGeneric.Serialize(ms, field.GetValue(pkt));
        }
        return ms;
    }
}
