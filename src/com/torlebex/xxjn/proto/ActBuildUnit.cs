/*
 * Wire contract for ActBuildUnit, mapped by protobuf-net to tags 1–6: five ints (act_id, end,
 * soul_id, start, value) and the string view_value. Each int is written as a varint. Any field
 * equal to its default, 0 or the empty string, is skipped when writing and comes back as that
 * default when reading. Unknown tags from the sender are kept in the extension slot, so a decode
 * and re-encode round trip does not drop them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActBuildUnit")]
    public class ActBuildUnit : global::ProtoBuf.IExtensible
    {
        public ActBuildUnit() {}

        private int _act_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int act_id { get { return _act_id; } set { _act_id = value; } }

        private int _end = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        private int _soul_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int soul_id { get { return _soul_id; } set { _soul_id = value; } }

        private int _start = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start { get { return _start; } set { _start = value; } }

        /// <summary>
        /// The tag number, not the property name, identifies a field on the wire. Renumbering any
        /// ProtoMember here breaks compatibility with data encoded under the old number.
        /// </summary>
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Starts as the empty string, so a fresh or decoded message with no view_value on the wire
        /// reads as empty rather than null.
        /// </summary>
        private string _view_value = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"view_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string view_value { get { return _view_value; } set { _view_value = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
