/*
 * Sends a repeated list of 64-bit ids as protobuf field 1, so several entries can be named in one
 * message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecMailRewardRequest")]
    public class RecMailRewardRequest : global::ProtoBuf.IExtensible
    {
        public RecMailRewardRequest() {}

        /// <summary>
        /// The field is readonly, so the list is never null. Each id is written under its own tag
        /// because the member is not marked packed, and an empty list produces no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _ids = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> ids { get { return _ids; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
