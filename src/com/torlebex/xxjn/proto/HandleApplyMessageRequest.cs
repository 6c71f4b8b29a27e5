/*
 * Defines a protobuf-net message that pairs a bool is_agree with a long message_id.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HandleApplyMessageRequest")]
    public class HandleApplyMessageRequest : global::ProtoBuf.IExtensible
    {
        public HandleApplyMessageRequest() {}

        /// <summary>
        /// Field 1, a varint holding 0 or 1. False matches the DefaultValue and is omitted, so only
        /// true reaches the wire, as 0x08 0x01.
        /// </summary>
        private bool _is_agree = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_agree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_agree { get { return _is_agree; } set { _is_agree = value; } }

        /// <summary>
        /// Field 2, a 64-bit varint with key 0x10. A value of 0 is omitted, and because the type is
        /// long, values above the int range are kept whole.
        /// </summary>
        private long _message_id = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long message_id { get { return _message_id; } set { _message_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
