/*
 * Protobuf-net record of nine fields describing one entry: avatarId and id are longs, name is a
 * string, and the other six are ints, at tags 1 to 9 in alphabetical order. Every field is
 * optional and omitted when it equals its default of 0 or empty string, so a blank record encodes
 * to nothing. Unknown tags are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoUnit")]
    public class FriendInfoUnit : global::ProtoBuf.IExtensible
    {
        public FriendInfoUnit() {}

        private long _avatarId = default(long);
        /// <summary>
        /// Long at tag 1; 0 is the DefaultValue, so a zero avatarId is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private int _battlePower = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battlePower { get { return _battlePower; } set { _battlePower = value; } }

        private int _friendState = default(int);
        /// <summary>
        /// Stored as a raw int, not an enum, so any state code the peer sends is kept unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState { get { return _friendState; } set { _friendState = value; } }

        private int _headFrame = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

        private long _id = default(long);
        /// <summary>
        /// id uses tag 5 with key byte 0x28; the tag, not the name, ties it to the peer's field, so
        /// renaming is harmless on the wire but renumbering is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private string _name = "";
        /// <summary>
        /// Sent length-delimited with key 0x3A; a 3-byte UTF-8 name takes 0x3A 0x03 plus the three
        /// bytes, and an empty name is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private int _offLineTime = default(int);
        /// <summary>
        /// A 32-bit int; 0 is not written, so a reader cannot tell a zero offLineTime from a
        /// missing one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"offLineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int offLineTime { get { return _offLineTime; } set { _offLineTime = value; } }

        private int _region = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int region { get { return _region; } set { _region = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
