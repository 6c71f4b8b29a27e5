/*
 * Request message with one int opt_type under tag 1, serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XinmataiFbShareRequest")]
    public class XinmataiFbShareRequest : global::ProtoBuf.IExtensible
    {
        public XinmataiFbShareRequest() {}

        /// <summary>
        /// opt_type of zero matches the default and is not written, so the peer receives an empty
        /// message and reads 0.
        /// </summary>
        private int _opt_type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opt_type { get { return _opt_type; } set { _opt_type = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
