/*
 * Holds one message of eighteen optional fields, seventeen ints and one float, for protobuf-net to
 * read and write. Each field keeps a nullable backing value, where null means absent. The public
 * property reads 0 when the field is absent; the matching Specified flag and the private
 * ShouldSerialize and Reset methods report and change whether it is present. When writing,
 * protobuf-net asks the ShouldSerialize methods so that only present fields go on the wire, and
 * when reading it assigns each field through its property setter. Fields this type doesn't declare
 * are kept in the extension object, so they survive a read and a rewrite.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto {
    /// <summary>
    /// The contract name is the message name protobuf-net uses for this type when it describes it
    /// as a .proto schema; Serializable also lets the .NET runtime serializers accept it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeGiftItem")]
    public class RechargeGiftItem : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means id was never set or was cleared. This is the only place presence is recorded,
        /// so an explicit 0 and an absent id differ only here.
        /// </summary>
        private int? _id;
        /// <summary>
        /// With TwosComplement, field 1 is written as a plain varint: the tag byte 0x08 ((1
        /// &lt;&lt; 3) | wire type 0), then an id of 300 as 0xAC 0x02. A negative id still
        /// round-trips but takes ten bytes, because the 32-bit value is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            // Absent reads as 0, so a caller that must tell an explicit 0 from a missing value has
            // to check idSpecified.
            get { return _id ?? default(int); }
            // Any assignment marks id present, including 0, so after id = 0 the field is still
            // written.
            set { _id = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified {
            get { return _id != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // absent id stores this.id, which is 0 at that moment, so the field becomes present
            // with value 0. Setting false on a present id clears it to null. Setting the same
            // state again leaves any stored value untouched.
            set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its name and skips field 1 when it returns
        /// false, so an absent id writes no bytes at all.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        /// <summary>
        /// Follows the name pattern System.ComponentModel uses to restore a property's default.
        /// Here the default is absent, not 0, and the clearing goes through the flag setter.
        /// </summary>
        private void Resetid() { idSpecified = false; }

        private float? _cost;
        /// <summary>
        /// FixedSize gives cost wire type 5: the tag byte 0x15 ((2 &lt;&lt; 3) | 5), then always
        /// four IEEE 754 bytes, little-endian. A cost of 1.5 is written as 00 00 C0 3F.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float cost {
            // Absent reads as 0f, so a cost that really is 0 shows up only through costSpecified.
            get { return _cost ?? default(float); }
            set { _cost = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool costSpecified {
            get { return _cost != null; }
            // Same rule as idSpecified: switching it on for an absent cost makes the field present
            // as 0f.
            set { if (value == (_cost == null)) _cost = value ? this.cost : (float?)null; }
        }
        private bool ShouldSerializecost() { return costSpecified; }
        private void Resetcost() { costSpecified = false; }

        private int? _gold;
        /// <summary>
        /// Field 3 as a varint has the tag byte 0x18 ((3 &lt;&lt; 3) | 0). A gold of 5 therefore
        /// encodes as 0x18 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldSpecified {
            get { return _gold != null; }
            set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
        }
        private bool ShouldSerializegold() { return goldSpecified; }
        private void Resetgold() { goldSpecified = false; }

        private int? _diamond;
        /// <summary>
        /// Field 4 has the tag byte 0x20. Like the other int fields, a diamond of 0 that is present
        /// still writes two bytes, 0x20 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified {
            get { return _diamond != null; }
            set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// item_1 through item_5 and item_num_1 through item_num_5 take field numbers 5 to 14,
        /// alternating: item_n uses 3 + 2n and item_num_n uses 4 + 2n, so item_3 is 9 and
        /// item_num_3 is 10. Each has its own presence, and nothing in this type keeps a pair both
        /// present or both absent.
        /// </summary>
        private int? _item_1;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_1 {
            get { return _item_1 ?? default(int); }
            set { _item_1 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_1Specified {
            get { return _item_1 != null; }
            // Switching this on for an absent item_1 stores 0, so item_1 reads 0 both before and
            // after, and only the flag and the serialized output change.
            set { if (value == (_item_1 == null)) _item_1 = value ? this.item_1 : (int?)null; }
        }
        private bool ShouldSerializeitem_1() { return item_1Specified; }
        private void Resetitem_1() { item_1Specified = false; }

        private int? _item_num_1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_1 {
            get { return _item_num_1 ?? default(int); }
            set { _item_num_1 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_1Specified {
            get { return _item_num_1 != null; }
            set { if (value == (_item_num_1 == null)) _item_num_1 = value ? this.item_num_1 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_1() { return item_num_1Specified; }
        private void Resetitem_num_1() { item_num_1Specified = false; }

        private int? _item_2;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_2 {
            get { return _item_2 ?? default(int); }
            set { _item_2 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_2Specified {
            get { return _item_2 != null; }
            set { if (value == (_item_2 == null)) _item_2 = value ? this.item_2 : (int?)null; }
        }
        private bool ShouldSerializeitem_2() { return item_2Specified; }
        private void Resetitem_2() { item_2Specified = false; }

        private int? _item_num_2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_2 {
            get { return _item_num_2 ?? default(int); }
            set { _item_num_2 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_2Specified {
            get { return _item_num_2 != null; }
            set { if (value == (_item_num_2 == null)) _item_num_2 = value ? this.item_num_2 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_2() { return item_num_2Specified; }
        private void Resetitem_num_2() { item_num_2Specified = false; }

        private int? _item_3;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_3 {
            get { return _item_3 ?? default(int); }
            set { _item_3 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_3Specified {
            get { return _item_3 != null; }
            set { if (value == (_item_3 == null)) _item_3 = value ? this.item_3 : (int?)null; }
        }
        private bool ShouldSerializeitem_3() { return item_3Specified; }
        private void Resetitem_3() { item_3Specified = false; }

        private int? _item_num_3;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_3 {
            get { return _item_num_3 ?? default(int); }
            set { _item_num_3 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_3Specified {
            get { return _item_num_3 != null; }
            set { if (value == (_item_num_3 == null)) _item_num_3 = value ? this.item_num_3 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_3() { return item_num_3Specified; }
        private void Resetitem_num_3() { item_num_3Specified = false; }

        private int? _item_4;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_4 {
            get { return _item_4 ?? default(int); }
            set { _item_4 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_4Specified {
            get { return _item_4 != null; }
            set { if (value == (_item_4 == null)) _item_4 = value ? this.item_4 : (int?)null; }
        }
        private bool ShouldSerializeitem_4() { return item_4Specified; }
        private void Resetitem_4() { item_4Specified = false; }

        private int? _item_num_4;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_4 {
            get { return _item_num_4 ?? default(int); }
            set { _item_num_4 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_4Specified {
            get { return _item_num_4 != null; }
            set { if (value == (_item_num_4 == null)) _item_num_4 = value ? this.item_num_4 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_4() { return item_num_4Specified; }
        private void Resetitem_num_4() { item_num_4Specified = false; }

        private int? _item_5;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"item_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_5 {
            get { return _item_5 ?? default(int); }
            set { _item_5 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_5Specified {
            get { return _item_5 != null; }
            set { if (value == (_item_5 == null)) _item_5 = value ? this.item_5 : (int?)null; }
        }
        private bool ShouldSerializeitem_5() { return item_5Specified; }
        private void Resetitem_5() { item_5Specified = false; }

        private int? _item_num_5;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"item_num_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_5 {
            get { return _item_num_5 ?? default(int); }
            set { _item_num_5 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_5Specified {
            get { return _item_num_5 != null; }
            set { if (value == (_item_num_5 == null)) _item_num_5 = value ? this.item_num_5 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_5() { return item_num_5Specified; }
        private void Resetitem_num_5() { item_num_5Specified = false; }

        /// <summary>
        /// equip_1, equip_num_1, equip_2 and equip_num_2 continue the numbering at 15 to 18. Field
        /// 15 is the last with a one-byte tag, 0x78 ((15 &lt;&lt; 3) | 0).
        /// </summary>
        private int? _equip_1;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"equip_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equip_1 {
            get { return _equip_1 ?? default(int); }
            set { _equip_1 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool equip_1Specified {
            get { return _equip_1 != null; }
            set { if (value == (_equip_1 == null)) _equip_1 = value ? this.equip_1 : (int?)null; }
        }
        private bool ShouldSerializeequip_1() { return equip_1Specified; }
        private void Resetequip_1() { equip_1Specified = false; }

        private int? _equip_num_1;
        /// <summary>
        /// Field 16 is the first whose tag no longer fits in one byte: (16 &lt;&lt; 3) | 0 = 128,
        /// written as the varint 0x80 0x01. equip_num_1, equip_2 and equip_num_2 therefore each
        /// take one byte more on the wire than the fields numbered 15 and below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"equip_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equip_num_1 {
            get { return _equip_num_1 ?? default(int); }
            set { _equip_num_1 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool equip_num_1Specified {
            get { return _equip_num_1 != null; }
            set { if (value == (_equip_num_1 == null)) _equip_num_1 = value ? this.equip_num_1 : (int?)null; }
        }
        private bool ShouldSerializeequip_num_1() { return equip_num_1Specified; }
        private void Resetequip_num_1() { equip_num_1Specified = false; }

        private int? _equip_2;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"equip_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equip_2 {
            get { return _equip_2 ?? default(int); }
            set { _equip_2 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool equip_2Specified {
            get { return _equip_2 != null; }
            set { if (value == (_equip_2 == null)) _equip_2 = value ? this.equip_2 : (int?)null; }
        }
        private bool ShouldSerializeequip_2() { return equip_2Specified; }
        private void Resetequip_2() { equip_2Specified = false; }

        private int? _equip_num_2;
        /// <summary>
        /// Field 18 has the tag value 144, written as 0x90 0x01, followed by the count as an
        /// ordinary varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"equip_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int equip_num_2 {
            get { return _equip_num_2 ?? default(int); }
            set { _equip_num_2 = value; }
        }
        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool equip_num_2Specified {
            get { return _equip_num_2 != null; }
            set { if (value == (_equip_num_2 == null)) _equip_num_2 = value ? this.equip_num_2 : (int?)null; }
        }
        private bool ShouldSerializeequip_num_2() { return equip_num_2Specified; }
        private void Resetequip_num_2() { equip_num_2Specified = false; }

        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing set to true, as it does
        /// when a read meets a field number this type doesn't declare. It then holds those unread
        /// fields so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the store in the field by
        /// ref when asked, and otherwise returns whatever is already there, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
