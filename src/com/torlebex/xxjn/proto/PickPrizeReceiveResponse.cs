/*
 * Holds two optional int fields, killPoint as tag 1 and prizeId as tag 2. Both are varint-encoded
 * and both are left off the wire when they are zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PickPrizeReceiveResponse")]
    public class PickPrizeReceiveResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs this parameterless constructor to build the object before it assigns
        /// the decoded fields.
        /// </summary>
        public PickPrizeReceiveResponse() {}

        private int _killPoint = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killPoint { get { return _killPoint; } set { _killPoint = value; } }

        private int _prizeId = default(int);
        /// <summary>
        /// After decoding, a prizeId of zero can mean either an explicit zero or an absent field.
        /// The class cannot tell these apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prizeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prizeId { get { return _prizeId; } set { _prizeId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
