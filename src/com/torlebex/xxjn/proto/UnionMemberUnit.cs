/*
 * Describes one member as a protobuf-net message with two longs, avatarId and id, seven ints and a
 * string name on tags 1 to 10. Every field is optional and dropped on write when it equals its
 * default. A reader therefore sees 0 or the empty string for whatever the sender left out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionMemberUnit")]
    public class UnionMemberUnit : global::ProtoBuf.IExtensible
    {
        public UnionMemberUnit() {}

        /// <summary>
        /// avatarId on tag 1 and id on tag 5 are separate longs. The class keeps both and does not
        /// relate one to the other.
        /// </summary>
        private long _avatarId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private int _battle_power = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        private int _donate = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int donate { get { return _donate; } set { _donate = value; } }

        /// <summary>
        /// headFrame here is spelled differently from headframe in TopnUnit. Each class keeps its
        /// own Name value, and only the tag number matters to the binary format.
        /// </summary>
        private int _headFrame = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _job = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int job { get { return _job; } set { _job = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        /// <summary>
        /// name defaults to the empty string. A member without a name omits tag 8 and deserializes
        /// with name empty rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// offline_time is a 32-bit int, so any time value it holds must fit in int range. Like
        /// every other number here, 0 is omitted and reads back as 0.
        /// </summary>
        private int _offline_time = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int offline_time { get { return _offline_time; } set { _offline_time = value; } }

        private int _vip_lv = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_lv { get { return _vip_lv; } set { _vip_lv = value; } }

        /// <summary>
        /// The extension store keeps unknown tags, such as ones above 10 from a newer schema, so
        /// re-serializing this object carries them forward.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
