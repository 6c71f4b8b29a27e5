/*
 * Defines a protobuf-net message whose only field, tag 1, is a repeated list of VIPFirstUnit
 * sub-messages.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVIPFirstResponse")]
    public class GetVIPFirstResponse : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net appends decoded items into
        /// this instance. An empty list writes nothing to the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VIPFirstUnit> _vipfirst = new global::System.Collections.Generic.List<VIPFirstUnit>();
        public GetVIPFirstResponse() {}
        
        [global::ProtoBuf.ProtoMember(1, Name=@"vipfirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<VIPFirstUnit> vipfirst {
            get { return this._vipfirst; }
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
