/*
 * Holds one entry of the message list: three optional 64-bit identifiers, a name, an integer type,
 * a text value and a 32-bit creation time as fields 1 to 7. Every field is a nullable backing
 * store, so presence is tracked apart from the value. Number getters fall back to 0 and string
 * getters fall back to an empty string. The Specified properties and the private ShouldSerialize
 * and Reset methods, found by name, decide whether each field reaches the wire.
 */
namespace com.torlebex.xxjn.proto
{
    using pb = global::ProtoBuf;

    [global::System.Serializable, pb::ProtoContract(Name=@"MessageUnit")]
    public class MessageUnit : pb::IExtensible
    {
        private long? _id;
        /// <summary>
        /// As with the other long fields here, TwosComplement encodes a negative value as a
        /// ten-byte varint, while small positive values stay short.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // Only flips presence; when turned on for an unset id, the value becomes 0 and is then
            // written as field 1.
            set { if (value == (_id == null)) _id = value ? id : (long?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        private long? _role_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long role_id
        {
            // Reads 0 when role_id was never received, which matches an explicit 0;
            // role_idSpecified separates them.
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_idSpecified
        {
            get { return _role_id != null; }
            set { if (value == (_role_id == null)) _role_id = value ? role_id : (long?)null; }
        }
        private bool ShouldSerializerole_id() { return role_idSpecified; }
        private void Resetrole_id() { role_idSpecified = false; }

        private long? _union_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_id
        {
            get { return _union_id ?? default(long); }
            set { _union_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool union_idSpecified
        {
            get { return _union_id != null; }
            // Setting false clears the id so field 3 is omitted; setting false again when it is
            // already null does nothing.
            set { if (value == (_union_id == null)) _union_id = value ? union_id : (long?)null; }
        }
        private bool ShouldSerializeunion_id() { return union_idSpecified; }
        private void Resetunion_id() { union_idSpecified = false; }

        private string _union_or_role_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"union_or_role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string union_or_role_name
        {
            // A null backing field reads as an empty string, so callers never see null, but an
            // empty string can mean either "unset" or "sent empty".
            get { return _union_or_role_name ?? ""; }
            // Assigning "" marks the field present and writes a zero-length string; assigning null
            // clears it and the field is skipped.
            set { _union_or_role_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool union_or_role_nameSpecified
        {
            get { return _union_or_role_name != null; }
            // Example: with the name unset, setting the flag true stores "" and field 4 is written
            // as a zero-length string; setting it false stores null.
            set { if (value == (_union_or_role_name == null)) _union_or_role_name = value ? union_or_role_name : (string)null; }
        }
        private bool ShouldSerializeunion_or_role_name() { return union_or_role_nameSpecified; }
        private void Resetunion_or_role_name() { union_or_role_nameSpecified = false; }

        private int? _message_type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int message_type
        {
            get { return _message_type ?? default(int); }
            // Any int is accepted; nothing here limits message_type to a fixed set of values.
            set { _message_type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_typeSpecified
        {
            get { return _message_type != null; }
            set { if (value == (_message_type == null)) _message_type = value ? message_type : (int?)null; }
        }
        private bool ShouldSerializemessage_type() { return message_typeSpecified; }
        private void Resetmessage_type() { message_typeSpecified = false; }

        private string _message_value;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"message_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message_value
        {
            get { return _message_value ?? ""; }
            // The text is stored as given and written as a length-prefixed UTF-8 string, so its
            // wire size grows with its encoded length.
            set { _message_value = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_valueSpecified
        {
            get { return _message_value != null; }
            set { if (value == (_message_value == null)) _message_value = value ? message_value : (string)null; }
        }
        private bool ShouldSerializemessage_value() { return message_valueSpecified; }
        private void Resetmessage_value() { message_valueSpecified = false; }

        private int? _message_create_time;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message_create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int message_create_time
        {
            // An unset creation time reads as 0, so code that treats 0 as a real time should first
            // check message_create_timeSpecified.
            get { return _message_create_time ?? default(int); }
            set { _message_create_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool message_create_timeSpecified
        {
            get { return _message_create_time != null; }
            // Turning the flag on when unset writes an explicit 0 for field 7; turning it off
            // drops the field.
            set { if (value == (_message_create_time == null)) _message_create_time = value ? message_create_time : (int?)null; }
        }
        private bool ShouldSerializemessage_create_time() { return message_create_timeSpecified; }
        private void Resetmessage_create_time() { message_create_timeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps any fields beyond 1 to 7 that arrive on the wire so they survive a read and write
        /// back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
