/*
 * Holds the reply to the request above: the same two optional 64-bit identifiers as fields 1 and
 * 2, plus an optional 32-bit result as field 3. Each value is a nullable field behind a property
 * that reads 0 when unset. A paired Specified property and private ShouldSerialize and Reset
 * methods control whether the serializer writes the field at all.
 */
namespace com.torlebex.xxjn.proto
{
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name=@"ApplyUnionResponse")]
    public class ApplyUnionResponse : pb::IExtensible
    {
        private long? _union_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Example: with _union_id null, setting union_idSpecified to true stores 0 and field 1
            // is then written; setting it to false afterwards restores null and the field is
            // skipped again.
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

        private int? _result;
        /// <summary>
        /// An int written as TwosComplement is sign-extended, so a negative result costs ten bytes
        /// on the wire while 0 to 127 cost one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            // An absent result and a result of 0 read the same here; check resultSpecified when
            // the difference matters.
            get { return _result ?? default(int); }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? result : (int?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields received in a reply are kept here and are not lost if the object is sent
        /// on.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
