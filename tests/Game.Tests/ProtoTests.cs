/*
 * Round-trips a cache response holding a full unit and a patch unit: it is serialized with
 * protobuf-net, put behind an opcode in a frame, and fed to the Deserializer on a login channel.
 * The test pops the channel's finished event, takes the message bytes from its packet,
 * deserializes them again, and checks nested values and which fields count as specified.
 */
using System.IO;
using com.torlebex.xxjn.proto;
using net;
using Xunit;

public class ProtoTests
{
    [Fact]
    public void CacheResponseWithNestedUnitsComesBackThroughDeserializer()
    {
        var response = new CacheResponse { tm = 1000 };
        response.cache.Add(new CacheUnit
        {
            optType = 1,
            roler = new CacheRoler { nickname = "pilot", level = 7, gold = 300 },
            item = new CacheItem { id = 9000000001L, itemId = 27404, num = 5 },
        });
        // The patch unit has no roler, and its item sets num to 0 explicitly but never sets
        // itemId.
        response.cache.Add(new CacheUnit { optType = 2, item = new CacheItem { id = 2, num = 0 } });
        byte[] message = Encode(response);
        // The frame is an 8-byte header plus the message; only the opcode is written into the
        // header, at offset 0, and the other header bytes stay zero.
        byte[] frame = new byte[8 + message.Length];
        ByteCode.putShort(frame, (short)Opcodes.RESPONSE_CACHE, 0);
        ByteCode.copyByte(message, 0, frame, 8, message.Length);

        var channel = new NetworkManager.NetChanelUnit(NetType.login);
        new Deserializer().DeserializerData(frame, channel);

        object[] ev = channel.PopEvent();
        Assert.Equal((int)ConstServer.DESIALIZE_FINISH, ev[0]);
        // The event's second element is an array whose second element is the packet: its code
        // first, then the message bytes at index 2.
        object[] packet = (object[])((object[])ev[1])[1];
        Assert.Equal(Opcodes.REQUEST_CACHE + 2000, packet[0]);
        var back = ProtoBuf.Serializer.Deserialize<CacheResponse>(new MemoryStream((byte[])packet[2]));
        Assert.Equal(1000, back.tm);
        Assert.Equal(2, back.cache.Count);
        CacheUnit full = back.cache[0];
        Assert.Equal("pilot", full.roler.nickname);
        Assert.Equal(7, full.roler.level);
        Assert.Equal(9000000001L, full.item.id);
        Assert.Equal(5, full.item.num);
        // A patch (optType 2) tells a field sent as 0 from one not sent: DataPool copies only the
        // Specified ones.
        Assert.True(full.roler.goldSpecified);
        Assert.False(full.roler.diamondSpecified);
        CacheUnit patch = back.cache[1];
        Assert.Null(patch.roler);
        Assert.True(patch.item.numSpecified);
        Assert.False(patch.item.itemIdSpecified);
    }

    static byte[] Encode(object message)
    {
        var ms = new MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(ms, message);
        return ms.ToArray();
    }
}
