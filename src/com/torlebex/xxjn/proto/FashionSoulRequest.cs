/*
 * Protobuf-net request carrying one 64-bit rsId.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionSoulRequest")]
    public class FashionSoulRequest : global::ProtoBuf.IExtensible
    {
        public FashionSoulRequest() {}

        private long _rsId = default(long);
        /// <summary>
        /// Sent as a tag 1 varint; rsId 0 is omitted because it equals the DefaultValue, and a
        /// missing field leaves the initializer's 0 in place, so the two must stay equal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rsId { get { return _rsId; } set { _rsId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
