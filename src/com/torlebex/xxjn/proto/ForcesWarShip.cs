/*
 * Protobuf-net message of five fields: count, id, last_hit_time, ship_id and team_id at tags 1 to
 * 5. All but id are 32-bit ints; each is written as a varint only when nonzero, and a reader
 * leaves absent fields at 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ForcesWarShip")]
    public class ForcesWarShip : global::ProtoBuf.IExtensible
    {
        public ForcesWarShip() {}

        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count { get { return _count; } set { _count = value; } }

        private long _id = default(long);
        /// <summary>
        /// id is the only long here, so it alone can exceed Int32 range; it sits at tag 2 with key
        /// byte 0x10, and renumbering it would break existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _last_hit_time = default(int);
        /// <summary>
        /// An int like the time field of ForcesWarMsg; a zero is indistinguishable from never set
        /// once serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_hit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_hit_time { get { return _last_hit_time; } set { _last_hit_time = value; } }

        private int _ship_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ship_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ship_id { get { return _ship_id; } set { _ship_id = value; } }

        private int _team_id = default(int);
        /// <summary>
        /// team_id 3 encodes as key 0x28 then 0x03; a negative team id would expand to ten varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_id { get { return _team_id; } set { _team_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
