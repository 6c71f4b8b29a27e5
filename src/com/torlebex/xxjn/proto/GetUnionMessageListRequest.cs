/*
 * Holds a request message with no fields of its own, so it serializes to zero bytes unless the
 * extension store holds fields carried in from a read.
 */
namespace com.torlebex.xxjn.proto
{
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name=@"GetUnionMessageListRequest")]
    public class GetUnionMessageListRequest : pb::IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
