/*
 * Declares a protobuf-net message with no fields of its own. Any unknown fields read from the wire
 * are kept in the extension object, so they survive a re-serialize.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCostGiftRequest")]
    public partial class GetCostGiftRequest : global::ProtoBuf.IExtensible
    {
        public GetCostGiftRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }
}
