/*
 * Carries a response of eight optional fields, numbered 1 through 8, which protobuf-net reads and
 * writes by number rather than by name. Every field starts at the value its DefaultValue attribute
 * declares, and protobuf-net skips a member equal to that default. So an empty string, zero or
 * false is never sent, and a receiver cannot tell it apart from an absent field. Fields this class
 * does not declare survive a read-then-write through extensionObject.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCommentResponse")]
    public class GetCommentResponse : global::ProtoBuf.IExtensible
    {
        public GetCommentResponse() {}

        /// <summary>
        /// A null assigned here is not written, so the receiver still reads the empty string.
        /// </summary>
        private string _comment_url = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"comment_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string comment_url { get { return _comment_url; } set { _comment_url = value; } }

        private int _diamond = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint: diamond = 5 encodes as tag byte 0x10 (field 2,
        /// wire type 0) followed by 0x05, while any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond { get { return _diamond; } set { _diamond = value; } }

        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold { get { return _gold; } set { _gold = value; } }

        private bool _is_open = false;
        /// <summary>
        /// A true value is written as varint 1 under field 4; false matches the default and is
        /// omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_open { get { return _is_open; } set { _is_open = value; } }

        private int _item_1 = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_1 { get { return _item_1; } set { _item_1 = value; } }

        private int _item_2 = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_2 { get { return _item_2; } set { _item_2 = value; } }

        private int _item_num_1 = default(int);
        /// <summary>
        /// Nothing in this class ties item_1 to item_num_1 or item_2 to item_num_2; each is read
        /// and written on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_1 { get { return _item_num_1; } set { _item_num_1 = value; } }

        private int _item_num_2 = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_2 { get { return _item_num_2; } set { _item_num_2 = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
