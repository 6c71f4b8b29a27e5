/*
 * Defines a protobuf-net message that carries an int next_refresh_time and a repeated list of
 * TopnUnit entries; fields it does not declare go to the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopnResponse")]
    public class GetTopnResponse : global::ProtoBuf.IExtensible
    {
        public GetTopnResponse() {}

        /// <summary>
        /// Field 1, a varint. It is omitted when 0 because of the DefaultValue, so a 0 here cannot
        /// be told apart from a missing field.
        /// </summary>
        private int _next_refresh_time = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"next_refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_refresh_time { get { return _next_refresh_time; } set { _next_refresh_time = value; } }

        /// <summary>
        /// Never null. Each TopnUnit is written as its own length-delimited field 2 record with key
        /// byte 0x12, and decoding appends to this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TopnUnit> _unit = new global::System.Collections.Generic.List<TopnUnit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TopnUnit> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
