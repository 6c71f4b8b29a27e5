/*
 * A four-field protobuf-net message holding two ints, act_id and entry_id, and two strings, buyer
 * and channel, as optional fields 1 to 4. The field numbers, not the property order, define the
 * wire layout, so renumbering breaks compatibility with the other side.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MHRRechargeEntryRequest")]
    public class MHRRechargeEntryRequest : global::ProtoBuf.IExtensible
    {
        public MHRRechargeEntryRequest() {}

        /// <summary>
        /// Zero is the default and is omitted when encoding. A negative value written as a
        /// TwosComplement varint takes ten bytes.
        /// </summary>
        private int _act_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int act_id { get { return _act_id; } set { _act_id = value; } }

        /// <summary>
        /// The empty string is the default on both the field and the DefaultValue attribute, so an
        /// empty buyer is never sent.
        /// </summary>
        private string _buyer = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buyer { get { return _buyer; } set { _buyer = value; } }

        private string _channel = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string channel { get { return _channel; } set { _channel = value; } }

        /// <summary>
        /// This is field 4, so it is written after channel, because protobuf-net emits members in
        /// field-number order.
        /// </summary>
        private int _entry_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
