/*
 * Protobuf-net request with three fields: a 64-bit bid_before plus two ints, id_after and num, at
 * tags 1 to 3. Each is optional on the wire and omitted when zero, so a default-constructed
 * request encodes to nothing.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipStoneTransformRequest")]
    public class EquipStoneTransformRequest : global::ProtoBuf.IExtensible
    {
        public EquipStoneTransformRequest() {}

        private long _bid_before = default(long);
        /// <summary>
        /// Kept as long while id_after is int, so values beyond Int32 range fit here but not in
        /// id_after.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bid_before", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long bid_before { get { return _bid_before; } set { _bid_before = value; } }

        private int _id_after = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id_after", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id_after { get { return _id_after; } set { _id_after = value; } }

        private int _num = default(int);
        /// <summary>
        /// num = 0 is not sent; the receiver cannot tell it from a missing field, since both decode
        /// to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num { get { return _num; } set { _num = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
