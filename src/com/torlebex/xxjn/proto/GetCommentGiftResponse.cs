/*
 * Declares a protobuf-net reply with one optional bool, is_get_reward, at tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCommentGiftResponse")]
    public class GetCommentGiftResponse : global::ProtoBuf.IExtensible
    {
        public GetCommentGiftResponse() {}

        private bool _is_get_reward = false;
        /// <summary>
        /// Encoded as a one-byte varint when true. Because false equals DefaultValue, false is
        /// never written, and an empty message decodes as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_get_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_get_reward { get { return _is_get_reward; } set { _is_get_reward = value; } }

        /// <summary>
        /// Null until GetExtensionObject is called with createIfMissing true. It holds fields with
        /// unknown tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
