/*
 * Defines a protobuf-net message of twelve fields numbered 1 to 12: ten ints followed by two
 * strings, name and notice. All are optional, with defaults of 0 or the empty string that are not
 * written on serialize, so a decoded default may mean the field was simply omitted. Unknown field
 * numbers are kept in the extension object, so decoding and re-encoding keeps them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUnionInfoReponse")]
    public class GetUnionInfoReponse : global::ProtoBuf.IExtensible
    {
        public GetUnionInfoReponse() {}

        /// <summary>
        /// Field 1, a varint with key 0x08. A value of 1000 encodes as 0x08 0xE8 0x07.
        /// </summary>
        private int _battle_power = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        private int _donate = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int donate { get { return _donate; } set { _donate = value; } }

        private int _emblem_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"emblem_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int emblem_id { get { return _emblem_id; } set { _emblem_id = value; } }

        /// <summary>
        /// Field 4, a varint with key 0x20. As an int it holds values up to 2147483647, and a
        /// negative id would be sent as ten bytes.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// level and limit_level are independent fields; nothing here checks that one stays within
        /// the other.
        /// </summary>
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private int _limit_level = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"limit_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limit_level { get { return _limit_level; } set { _limit_level = value; } }

        /// <summary>
        /// Field 7, a varint. Like every int in this message, it is dropped from the output when 0.
        /// </summary>
        private int _mem_donate = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mem_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mem_donate { get { return _mem_donate; } set { _mem_donate = value; } }

        private int _mem_job = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mem_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mem_job { get { return _mem_job; } set { _mem_job = value; } }

        /// <summary>
        /// member_maxNum and member_num are separate values, and this class enforces no relation
        /// between them, so a count above the maximum decodes without error.
        /// </summary>
        private int _member_maxNum = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"member_maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_maxNum { get { return _member_maxNum; } set { _member_maxNum = value; } }

        private int _member_num = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_num { get { return _member_num; } set { _member_num = value; } }

        /// <summary>
        /// Field 11, key byte 0x5A. Text is encoded as UTF-8 with a varint length prefix, and the
        /// empty string is not written.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// Field 12, key byte 0x62; it follows the same omission rule as name.
        /// </summary>
        private string _notice = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice { get { return _notice; } set { _notice = value; } }

        /// <summary>
        /// Created on demand by GetExtensionObject when createIfMissing is true, and otherwise left
        /// null while no unknown fields have been read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
