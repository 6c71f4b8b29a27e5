/*
 * Sends a single 64-bit soulDbId as optional field 1, together with the extension object that
 * holds fields this class does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefactorResetRequest")]
    public class RefactorResetRequest : global::ProtoBuf.IExtensible
    {
        public RefactorResetRequest() {}

        private long _soulDbId = default(long);
        /// <summary>
        /// The value is encoded as a two's-complement varint. Zero matches the default and is left
        /// out of the payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
