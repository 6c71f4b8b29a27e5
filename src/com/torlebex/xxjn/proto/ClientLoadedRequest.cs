/*
 * Defines a protobuf-net message with no fields, so it serializes to zero bytes unless unknown
 * fields were captured into its extension object.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientLoadedRequest")]
    public class ClientLoadedRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
