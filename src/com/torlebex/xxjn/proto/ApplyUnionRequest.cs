/*
 * Holds a request message with two optional 64-bit identifiers and an optional flag, which
 * protobuf-net maps to fields 1, 2 and 3. Each value sits in a nullable field, so an unset value
 * can be told apart from one set to zero or false. The public property reads a default when the
 * value is unset, and the Specified property reports and toggles presence. The private
 * ShouldSerialize and Reset methods are found by name, which lets the serializer skip unset
 * fields.
 */
namespace com.torlebex.xxjn.proto
{
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name=@"ApplyUnionRequest")]
    public class ApplyUnionRequest : pb::IExtensible
    {
        private long? _union_id;
        /// <summary>
        /// TwosComplement writes a plain varint, so small positive ids take one or two bytes while
        /// any negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_id
        {
            // An unset id reads as 0, the same as an explicit 0, so only union_idSpecified tells
            // the two apart.
            get { return _union_id ?? default(long); }
            set { _union_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool union_idSpecified
        {
            get { return _union_id != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's default (0), so a zero is then written; setting
            // false clears the field to null; any other call changes nothing.
            set { if (value == (_union_id == null)) _union_id = value ? union_id : (long?)null; }
        }
        private bool ShouldSerializeunion_id() { return union_idSpecified; }
        private void Resetunion_id() { union_idSpecified = false; }

        private long? _message_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long message_id
        {
            get { return _message_id ?? default(long); }
            set { _message_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_idSpecified
        {
            get { return _message_id != null; }
            set { if (value == (_message_id == null)) _message_id = value ? message_id : (long?)null; }
        }
        private bool ShouldSerializemessage_id() { return message_idSpecified; }
        private void Resetmessage_id() { message_idSpecified = false; }

        private bool? _is_apply;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_apply", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_apply
        {
            get { return _is_apply ?? default(bool); }
            set { _is_apply = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_applySpecified
        {
            get { return _is_apply != null; }
            set { if (value == (_is_apply == null)) _is_apply = value ? is_apply : (bool?)null; }
        }
        private bool ShouldSerializeis_apply() { return is_applySpecified; }
        private void Resetis_apply() { is_applySpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields that this contract does not define so they are written back on
        /// re-serialization; the store is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
