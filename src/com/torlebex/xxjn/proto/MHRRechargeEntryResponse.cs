/*
 * A reply holding two strings, entry_dat and sign, as optional fields 1 and 2 of a protobuf-net
 * message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MHRRechargeEntryResponse")]
    public class MHRRechargeEntryResponse : global::ProtoBuf.IExtensible
    {
        public MHRRechargeEntryResponse() {}

        /// <summary>
        /// An empty value is omitted on the wire and reads back as the empty string. A reply with
        /// neither field set decodes to two empty strings rather than nulls.
        /// </summary>
        private string _entry_dat = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_dat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string entry_dat { get { return _entry_dat; } set { _entry_dat = value; } }

        /// <summary>
        /// Field 2 is decoded independently of field 1, so one can be present while the other is
        /// empty.
        /// </summary>
        private string _sign = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign { get { return _sign; } set { _sign = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
