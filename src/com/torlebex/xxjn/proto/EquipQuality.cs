/*
 * Protobuf-net message holding two ints, equip_num at tag 1 and quality at tag 2; fields equal to
 * 0 are left off the wire, and unknown tags are retained in the extension object for round trips.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipQuality")]
    public class EquipQuality : global::ProtoBuf.IExtensible
    {
        public EquipQuality() {}

        private int _equip_num = default(int);
        /// <summary>
        /// An equip_num of 300 needs a two-byte varint, 0xAC 0x02, after the 0x08 key; negative
        /// values would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_num { get { return _equip_num; } set { _equip_num = value; } }

        private int _quality = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality { get { return _quality; } set { _quality = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
