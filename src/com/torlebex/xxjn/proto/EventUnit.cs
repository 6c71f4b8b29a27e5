/*
 * Defines a protobuf-net message contract with eight optional integer fields (numbers 1 to 8) and
 * two optional string fields (9 and 10). Each value lives in a nullable backing field, so the
 * object records whether it was ever set, not just its value. An unset field reads as 0 or the
 * empty string. The matching Specified property and the ShouldSerialize and Reset methods all read
 * or clear that same backing field, so protobuf-net writes only fields that are present. Unknown
 * fields met while reading are kept in a lazily created extension object.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using com.torlebex.xxjn.proto;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// The contract name is given explicitly, so the wire schema name stays fixed even if the C#
    /// class is renamed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EventUnit")]
    [global::System.Serializable]
    public class EventUnit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every backing field starts null, so a new instance has no fields present and writes no
        /// field data.
        /// </summary>
        public EventUnit() {}
        
        /// <summary>
        /// Null means absent. This is different from holding 0, which the public getter cannot
        /// show.
        /// </summary>
        private int? _difficult;
        /// <summary>
        /// TwosComplement is plain varint encoding. Small non-negative values take one or two
        /// bytes, but any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"difficult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficult
        {
            // An absent field reads as 0, the same as an explicit 0. Use difficultSpecified to
            // tell the two apart.
            get { return _difficult ?? default(int); }
            // Any assignment marks the field present, including 0. After difficult = 0, field 1 is
            // written with value 0, while a fresh instance returns 0 and writes nothing.
            set { _difficult = value; }
        }
        /// <summary>
        /// The flag is kept out of XML output and hidden from property grids, because it only
        /// mirrors the backing field.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool difficultSpecified
        {
            get { return _difficult != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Setting true on an absent field stores the default 0. Setting false on a present
            // field nulls it. Setting true on a present field keeps its existing value.
            set { if (value == (_difficult == null)) _difficult = value ? this.difficult : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether field 1 is emitted.
        /// </summary>
        private bool ShouldSerializedifficult() { return difficultSpecified; }
        /// <summary>
        /// This clears the field by routing through the Specified setter, which nulls the backing
        /// field.
        /// </summary>
        private void Resetdifficult() { difficultSpecified = false; }

        /// <summary>
        /// Field 2 follows the same presence scheme as field 1.
        /// </summary>
        private int? _reward_point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_point
        {
            get { return _reward_point ?? default(int); }
            set { _reward_point = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_pointSpecified
        {
            get { return _reward_point != null; }
            set { if (value == (_reward_point == null)) _reward_point = value ? this.reward_point : (int?)null; }
        }
        private bool ShouldSerializereward_point() { return reward_pointSpecified; }
        private void Resetreward_point() { reward_pointSpecified = false; }

        /// <summary>
        /// Fields 3 to 5 and 6 to 8 form two parallel triples distinguished by the _1 and _2
        /// suffix. Each field in them is independently optional.
        /// </summary>
        private int? _item_type_1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_type_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_type_1
        {
            get { return _item_type_1 ?? default(int); }
            set { _item_type_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_type_1Specified
        {
            get { return _item_type_1 != null; }
            set { if (value == (_item_type_1 == null)) _item_type_1 = value ? this.item_type_1 : (int?)null; }
        }
        private bool ShouldSerializeitem_type_1() { return item_type_1Specified; }
        private void Resetitem_type_1() { item_type_1Specified = false; }

        /// <summary>
        /// Field 4 is independent of field 3. Either can be present without the other.
        /// </summary>
        private int? _item_id_1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_id_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_id_1
        {
            get { return _item_id_1 ?? default(int); }
            set { _item_id_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_id_1Specified
        {
            get { return _item_id_1 != null; }
            set { if (value == (_item_id_1 == null)) _item_id_1 = value ? this.item_id_1 : (int?)null; }
        }
        private bool ShouldSerializeitem_id_1() { return item_id_1Specified; }
        private void Resetitem_id_1() { item_id_1Specified = false; }

        private int? _item_num_1;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_1
        {
            get { return _item_num_1 ?? default(int); }
            set { _item_num_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_1Specified
        {
            get { return _item_num_1 != null; }
            set { if (value == (_item_num_1 == null)) _item_num_1 = value ? this.item_num_1 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_1() { return item_num_1Specified; }
        private void Resetitem_num_1() { item_num_1Specified = false; }

        /// <summary>
        /// This opens the second triple, numbers 6 to 8, with the same pattern as 3 to 5.
        /// </summary>
        private int? _item_type_2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_type_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_type_2
        {
            get { return _item_type_2 ?? default(int); }
            set { _item_type_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_type_2Specified
        {
            get { return _item_type_2 != null; }
            set { if (value == (_item_type_2 == null)) _item_type_2 = value ? this.item_type_2 : (int?)null; }
        }
        private bool ShouldSerializeitem_type_2() { return item_type_2Specified; }
        private void Resetitem_type_2() { item_type_2Specified = false; }

        private int? _item_id_2;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_id_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_id_2
        {
            get { return _item_id_2 ?? default(int); }
            set { _item_id_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_id_2Specified
        {
            get { return _item_id_2 != null; }
            set { if (value == (_item_id_2 == null)) _item_id_2 = value ? this.item_id_2 : (int?)null; }
        }
        private bool ShouldSerializeitem_id_2() { return item_id_2Specified; }
        private void Resetitem_id_2() { item_id_2Specified = false; }

        private int? _item_num_2;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_2
        {
            get { return _item_num_2 ?? default(int); }
            set { _item_num_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_2Specified
        {
            get { return _item_num_2 != null; }
            set { if (value == (_item_num_2 == null)) _item_num_2 = value ? this.item_num_2 : (int?)null; }
        }
        private bool ShouldSerializeitem_num_2() { return item_num_2Specified; }
        private void Resetitem_num_2() { item_num_2Specified = false; }

        /// <summary>
        /// For strings, null means absent. Assigning an empty string makes the field present, so it
        /// is written as a zero-length value.
        /// </summary>
        private string _disable_soul_type;
        /// <summary>
        /// DataFormat.Default for a string is length-prefixed UTF-8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"disable_soul_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string disable_soul_type
        {
            // An absent string reads as the empty string, so callers never receive null from this
            // getter.
            get { return _disable_soul_type ?? string.Empty; }
            set { _disable_soul_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool disable_soul_typeSpecified
        {
            get { return _disable_soul_type != null; }
            // Setting true on an absent string stores the empty string returned by the getter.
            set { if (value == (_disable_soul_type == null)) _disable_soul_type = value ? this.disable_soul_type : (string)null; }
        }
        private bool ShouldSerializedisable_soul_type() { return disable_soul_typeSpecified; }
        private void Resetdisable_soul_type() { disable_soul_typeSpecified = false; }

        /// <summary>
        /// Field 10 uses the same string presence rules as field 9.
        /// </summary>
        private string _disable_matrix;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"disable_matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string disable_matrix
        {
            get { return _disable_matrix ?? string.Empty; }
            set { _disable_matrix = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool disable_matrixSpecified
        {
            get { return _disable_matrix != null; }
            set { if (value == (_disable_matrix == null)) _disable_matrix = value ? this.disable_matrix : (string)null; }
        }
        private bool ShouldSerializedisable_matrix() { return disable_matrixSpecified; }
        private void Resetdisable_matrix() { disable_matrixSpecified = false; }

        /// <summary>
        /// This holds field data that no member above claims, so it is not lost when a message is
        /// read and written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created only when createIfMissing is true. Otherwise it may
        /// return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
