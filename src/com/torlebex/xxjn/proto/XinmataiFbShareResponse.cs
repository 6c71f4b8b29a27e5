/*
 * Response message with one int get_state under tag 1, serialized by protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"XinmataiFbShareResponse")]
    public class XinmataiFbShareResponse : global::ProtoBuf.IExtensible
    {
        public XinmataiFbShareResponse() {}

        /// <summary>
        /// A zero get_state is omitted on write and is also what a reader gets when tag 1 is
        /// absent, so the two cases look the same.
        /// </summary>
        private int _get_state = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"get_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int get_state { get { return _get_state; } set { _get_state = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
