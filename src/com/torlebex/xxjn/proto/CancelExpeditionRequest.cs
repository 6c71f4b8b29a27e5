/*
 * Request message with one long, expeditionDbId, under tag 1, written as a twos-complement varint.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelExpeditionRequest")]
    public class CancelExpeditionRequest : global::ProtoBuf.IExtensible
    {
        public CancelExpeditionRequest() {}

        /// <summary>
        /// With DefaultValue 0, an id of 0 is not put on the wire, and the receiver reads a missing
        /// tag 1 as 0. So 0 cannot act as a separate id.
        /// </summary>
        private long _expeditionDbId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expeditionDbId { get { return _expeditionDbId; } set { _expeditionDbId = value; } }

        /// <summary>
        /// Keeps undeclared tags for a later rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
