    /*
     * An empty protobuf-net message with no fields of its own, so it encodes to zero bytes. Any
     * fields it receives are kept only in the extension object.
     */
    using System;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"GetCheerListRequest")]
        public class GetCheerListRequest : IExtensible
        {
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
