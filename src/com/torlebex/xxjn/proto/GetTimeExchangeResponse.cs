/*
 * Defines a protobuf-net message with two ints, end and start, and two repeated lists of
 * TimeExchangeItem and RoleNum entries. Field numbers not declared here are kept in the extension
 * object, so a received message can be serialized again without losing them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTimeExchangeResponse")]
    public class GetTimeExchangeResponse : global::ProtoBuf.IExtensible
    {
        public GetTimeExchangeResponse() {}

        /// <summary>
        /// Written as field 1, a varint. With IsRequired false and a DefaultValue of 0, a value of
        /// 0 is left off the wire, so a decoded 0 may mean the field was absent. Example: 300
        /// encodes as 0x08 0xAC 0x02.
        /// </summary>
        private int _end = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        /// <summary>
        /// Get-only and created up front, so it is never null. On decode, each field 2 element is
        /// appended to this list, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TimeExchangeItem> _entrys = new global::System.Collections.Generic.List<TimeExchangeItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimeExchangeItem> entrys { get { return _entrys; } }

        private readonly global::System.Collections.Generic.List<RoleNum> _nums = new global::System.Collections.Generic.List<RoleNum>();
        [global::ProtoBuf.ProtoMember(3, Name=@"nums", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleNum> nums { get { return _nums; } }

        private int _start = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start { get { return _start; } set { _start = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
