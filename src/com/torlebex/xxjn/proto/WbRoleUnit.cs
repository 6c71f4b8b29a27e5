/*
 * Describes a role as a protobuf message with avatarId, name, opt, a repeated rank list and a
 * 64-bit rid under tags 1 to 5. WorldbossUnit holds one of these in its role field; protobuf-net
 * writes the scalar fields only when they differ from their defaults.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WbRoleUnit")]
    public class WbRoleUnit : global::ProtoBuf.IExtensible
    {
        public WbRoleUnit() {}

        private int _avatarId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// opt is a plain int with no range check here; zero equals the default and is not written.
        /// </summary>
        private int _opt = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opt { get { return _opt; } set { _opt = value; } }

        /// <summary>
        /// The list has no setter: it is created with the object, deserializing appends each
        /// element to it, and since IsPacked is not set each int goes out with its own tag 4 and
        /// varint. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _rank = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> rank { get { return _rank; } }

        /// <summary>
        /// rid is a long varint; zero is omitted and reads back as zero.
        /// </summary>
        private long _rid = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rid { get { return _rid; } set { _rid = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
