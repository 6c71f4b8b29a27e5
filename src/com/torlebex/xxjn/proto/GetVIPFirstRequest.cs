/*
 * Defines an empty protobuf-net message with no fields of its own, so it serialises to zero bytes
 * unless extension data was captured on a previous read.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVIPFirstRequest")]
    public class GetVIPFirstRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        public GetVIPFirstRequest() {}
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
