/*
 * Builds a flat protobuf-net message holding an int expeditionId, a long shipDbId and six long
 * soul ids. The soul ids sit in six separate members on tags 3 to 8 rather than in a repeated
 * field, so the message carries at most six of them. Each member's DefaultValue is 0, so empty
 * slots are not written. For example, setting only expeditionId, shipDbId, soulDbId1 and soulDbId2
 * to nonzero values puts only tags 1 to 4 on the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartExpeditionRequest")]
    public class StartExpeditionRequest : global::ProtoBuf.IExtensible
    {
        public StartExpeditionRequest() {}

        /// <summary>
        /// expeditionId is an int on tag 1. A value of 0 is omitted on write and reads back as 0.
        /// </summary>
        private int _expeditionId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expeditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expeditionId { get { return _expeditionId; } set { _expeditionId = value; } }

        private long _shipDbId = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shipDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shipDbId { get { return _shipDbId; } set { _shipDbId = value; } }

        /// <summary>
        /// Slot order is carried only by the tag number, so soulDbId1 to soulDbId6 must keep tags 3
        /// to 8 for a peer to read each id back into the same slot.
        /// </summary>
        private long _soulDbId1 = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"soulDbId1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId1 { get { return _soulDbId1; } set { _soulDbId1 = value; } }

        private long _soulDbId2 = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"soulDbId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId2 { get { return _soulDbId2; } set { _soulDbId2 = value; } }

        private long _soulDbId3 = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"soulDbId3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId3 { get { return _soulDbId3; } set { _soulDbId3 = value; } }

        private long _soulDbId4 = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"soulDbId4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId4 { get { return _soulDbId4; } set { _soulDbId4 = value; } }

        private long _soulDbId5 = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"soulDbId5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId5 { get { return _soulDbId5; } set { _soulDbId5 = value; } }

        /// <summary>
        /// A seventh soul would need a new member with a fresh tag, 9 being the next free one here.
        /// Reusing any of 3 to 8 would collide with an existing slot.
        /// </summary>
        private long _soulDbId6 = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"soulDbId6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId6 { get { return _soulDbId6; } set { _soulDbId6 = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
