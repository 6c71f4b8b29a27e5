/*
 * Protobuf-net message pairing quality at tag 1 with strength_num at tag 2, both ints encoded as
 * varints.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipStrength")]
    public class EquipStrength : global::ProtoBuf.IExtensible
    {
        public EquipStrength() {}

        private int _quality = default(int);
        /// <summary>
        /// quality sits at tag 1 here but at tag 2 in EquipQuality, so the two messages are not
        /// interchangeable on the wire even though both carry a quality int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality { get { return _quality; } set { _quality = value; } }

        private int _strength_num = default(int);
        /// <summary>
        /// Zero is the DefaultValue and is not written; strength_num 12 encodes as 0x10 0x0C.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strength_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int strength_num { get { return _strength_num; } set { _strength_num = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
