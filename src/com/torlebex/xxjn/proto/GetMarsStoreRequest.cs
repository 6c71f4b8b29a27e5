/*
 * Defines GetMarsStoreRequest, a protobuf-net message with a single integer, type, at field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMarsStoreRequest")]
    public class GetMarsStoreRequest : global::ProtoBuf.IExtensible
    {
        public GetMarsStoreRequest() {}

        private int _type = default(int);
        /// <summary>
        /// A type of 0 matches the declared default and is omitted, so a request with type 0
        /// serializes to zero bytes, the same as one with type never set. A type of 2 encodes as 08
        /// 02, and negative values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
