/*
 * Defines GetFuLiActStateResponse, a protobuf-net message carrying two independent flags:
 * level_reward at field 1 and seven_reward at field 2. Both read as false unless the sender set
 * them to true.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFuLiActStateResponse")]
    public class GetFuLiActStateResponse : global::ProtoBuf.IExtensible
    {
        public GetFuLiActStateResponse() {}

        private bool _level_reward = false;
        /// <summary>
        /// False is the declared default, so protobuf-net skips this field when it is false, and an
        /// absent field reads back as false. A true value encodes as 08 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool level_reward { get { return _level_reward; } set { _level_reward = value; } }

        private bool _seven_reward = false;
        /// <summary>
        /// Follows the same rule as level_reward. A true value here encodes as 10 01, because the
        /// key is (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seven_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool seven_reward { get { return _seven_reward; } set { _seven_reward = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
