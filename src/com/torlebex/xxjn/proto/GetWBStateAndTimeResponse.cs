/*
 * Defines a protobuf-net message with two ints, leftSecs and state.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWBStateAndTimeResponse")]
    public class GetWBStateAndTimeResponse : global::ProtoBuf.IExtensible
    {
        public GetWBStateAndTimeResponse() {}

        /// <summary>
        /// Field 1, a varint. A 0 is not written, so a decoded 0 cannot be told apart from a
        /// missing field. Example: 3600 encodes as 0x08 0x90 0x1C.
        /// </summary>
        private int _leftSecs = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leftSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftSecs { get { return _leftSecs; } set { _leftSecs = value; } }

        /// <summary>
        /// Field 2, a varint with key 0x10. The class gives the number no meaning, and any int
        /// value decodes.
        /// </summary>
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state { get { return _state; } set { _state = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
