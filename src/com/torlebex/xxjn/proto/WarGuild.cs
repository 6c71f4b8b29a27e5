/*
 * Describes a guild as a protobuf message with crystal, icon and level ints, a name string and a
 * 64-bit id under tags 1 to 5. protobuf-net fills the public properties when reading and omits any
 * field that still holds its declared default when writing.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarGuild")]
    public class WarGuild : global::ProtoBuf.IExtensible
    {
        public WarGuild() {}

        /// <summary>
        /// All int fields here use varint encoding; negative values are sign-extended to 64 bits
        /// and take ten bytes on the wire.
        /// </summary>
        private int _crystal = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int crystal { get { return _crystal; } set { _crystal = value; } }

        private int _icon = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon { get { return _icon; } set { _icon = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// id is a long, so values beyond the int range survive the round trip; a zero id is
        /// omitted like the other defaults.
        /// </summary>
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// The extension object is created lazily, when the serializer meets unknown tags or
        /// createIfMissing is true, and keeps those fields so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
