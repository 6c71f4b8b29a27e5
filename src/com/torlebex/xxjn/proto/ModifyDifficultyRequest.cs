    /*
     * An empty protobuf-net message that declares no fields, so its encoding is zero bytes.
     * Anything received is kept in the extension object.
     */
    using System;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"ModifyDifficultyRequest")]
        public class ModifyDifficultyRequest : IExtensible
        {
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
