/*
 * Request message carrying three strings under tags 1 to 3: amount, jsonPurchaseInfo and
 * signature, each written length-prefixed as UTF-8 by protobuf-net. The class holds the values as
 * given and neither parses nor checks them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XinmataiGooglePlayPayInfoRequest")]
    public class XinmataiGooglePlayPayInfoRequest : global::ProtoBuf.IExtensible
    {
        public XinmataiGooglePlayPayInfoRequest() {}

        /// <summary>
        /// amount is kept as a string, not a number, so any formatting the sender uses reaches the
        /// receiver unchanged.
        /// </summary>
        private string _amount = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string amount { get { return _amount; } set { _amount = value; } }

        /// <summary>
        /// The JSON text is carried as one opaque string; nothing in this class reads its contents.
        /// </summary>
        private string _jsonPurchaseInfo = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jsonPurchaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string jsonPurchaseInfo { get { return _jsonPurchaseInfo; } set { _jsonPurchaseInfo = value; } }

        /// <summary>
        /// Sent byte for byte as given; since any check on it needs the exact jsonPurchaseInfo
        /// text, neither string should be altered before sending.
        /// </summary>
        private string _signature = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string signature { get { return _signature; } set { _signature = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
