/*
 * Holds a request message with no fields of its own, so an empty instance serializes to zero
 * bytes, and any fields received are kept in the extension store.
 */
namespace com.torlebex.xxjn.proto
{
    using pb = global::ProtoBuf;
    using scg = global::System.Collections.Generic;
    [global::System.Serializable, pb::ProtoContract(Name=@"GetUnionMemberListRequest")]
    public class GetUnionMemberListRequest : pb::IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
