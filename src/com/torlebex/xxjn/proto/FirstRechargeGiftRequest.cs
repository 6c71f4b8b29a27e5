/*
 * Declares a protobuf message with no fields of its own, so it serializes as empty except for any
 * retained extension data.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"FirstRechargeGiftRequest")]
    [global::System.Serializable]
    public class FirstRechargeGiftRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created on demand by protobuf-net to keep unknown fields so they survive a round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
