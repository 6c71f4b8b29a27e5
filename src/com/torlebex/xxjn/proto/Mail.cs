/*
 * Describes one mail record as a protobuf-net message with twelve numbered fields: two strings,
 * eight numeric scalars and two repeated lists of MaterialNum. Every scalar is optional with a
 * default that is left off the wire. A decoded mail with a missing field therefore cannot be told
 * apart from one holding 0 or an empty string. The two lists are readonly and filled in place, and
 * extensionObject keeps any fields this contract does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail")]
    public class Mail : global::ProtoBuf.IExtensible
    {
        public Mail() {}

        private string _content = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content { get { return _content; } set { _content = value; } }

        /// <summary>
        /// diamond, gold and guild_crystal are 32-bit ints. A value of 0 is not sent, and negative
        /// amounts encode as ten-byte varints under TwosComplement.
        /// </summary>
        private int _diamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond { get { return _diamond; } set { _diamond = value; } }

        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold { get { return _gold; } set { _gold = value; } }

        private int _guild_crystal = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guild_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_crystal { get { return _guild_crystal; } set { _guild_crystal = value; } }

        /// <summary>
        /// The only long scalar in this message. It is encoded as a varint, so large ids cost up to
        /// ten bytes.
        /// </summary>
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Repeated field 6 of MaterialNum sub-messages. There is no setter, so code adds to the
        /// existing list, and decoding into an instance that already holds items appends rather
        /// than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MaterialNum> _items = new global::System.Collections.Generic.List<MaterialNum>();
        [global::ProtoBuf.ProtoMember(6, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialNum> items { get { return _items; } }

        private int _read_time = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"read_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int read_time { get { return _read_time; } set { _read_time = value; } }

        /// <summary>
        /// Same shape as items but field 8. The two lists are separate on the wire, so moving an
        /// entry between them changes which field it is encoded under.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MaterialNum> _ship_equips = new global::System.Collections.Generic.List<MaterialNum>();
        [global::ProtoBuf.ProtoMember(8, Name=@"ship_equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialNum> ship_equips { get { return _ship_equips; } }

        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state { get { return _state; } set { _state = value; } }

        private string _subject = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string subject { get { return _subject; } set { _subject = value; } }

        /// <summary>
        /// A plain int under TwosComplement. As with the other scalars, 0 is both the default and
        /// the value read when the field is absent.
        /// </summary>
        private int _tm = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tm { get { return _tm; } set { _tm = value; } }

        /// <summary>
        /// Declared as an int rather than an enum, so any number decodes as is and its meaning is
        /// left to the reader.
        /// </summary>
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
