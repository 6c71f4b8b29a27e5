/*
 * Returns one nested CommonReward message as optional field 1, with the extension object holding
 * any undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecTaskResponse")]
    public class RecTaskResponse : global::ProtoBuf.IExtensible
    {
        public RecTaskResponse() {}

        /// <summary>
        /// Null by default. A null reward is not serialized, and a payload without tag 1 leaves it
        /// null after decoding, so callers must check it.
        /// </summary>
        private CommonReward _reward = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonReward reward { get { return _reward; } set { _reward = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
