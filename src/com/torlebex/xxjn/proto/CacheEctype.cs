/*
 * Message with four optional ints under tags 1 to 4. Each value sits in a nullable backing field,
 * so "never set" differs from "set to 0". The public property reads null as 0. The matching
 * Specified property and the private ShouldSerialize and Reset methods, found by name through
 * reflection, let protobuf-net write a field only once it has been assigned and let callers clear
 * it again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheEctype")]
    public class CacheEctype : global::ProtoBuf.IExtensible
    {
        public CacheEctype() {}

        /// <summary>
        /// Null means unset. Any assignment through dayAtkNum, even 0, makes the field non-null,
        /// and it will then be serialized.
        /// </summary>
        private int? _dayAtkNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dayAtkNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dayAtkNum { get { return _dayAtkNum ?? default(int); } set { _dayAtkNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool dayAtkNumSpecified { get { return _dayAtkNum != null; } set { if (value == (_dayAtkNum == null)) _dayAtkNum = value ? this.dayAtkNum : (int?)null; } }
        /// <summary>
        /// Private and reached only by reflection. The serializer asks it before writing tag 1, so
        /// an unset field produces no bytes.
        /// </summary>
        private bool ShouldSerializedayAtkNum() { return dayAtkNumSpecified; }
        /// <summary>
        /// Clears through the Specified setter, so the field returns to null instead of holding 0.
        /// </summary>
        private void ResetdayAtkNum() { dayAtkNumSpecified = false; }

        /// <summary>
        /// Tag 2 uses the same nullable pattern, so an explicitly assigned 0 is still written,
        /// unlike fields that rely on DefaultValue.
        /// </summary>
        private int? _dayResetNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dayResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dayResetNum { get { return _dayResetNum ?? default(int); } set { _dayResetNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool dayResetNumSpecified { get { return _dayResetNum != null; } set { if (value == (_dayResetNum == null)) _dayResetNum = value ? this.dayResetNum : (int?)null; } }
        private bool ShouldSerializedayResetNum() { return dayResetNumSpecified; }
        private void ResetdayResetNum() { dayResetNumSpecified = false; }

        /// <summary>
        /// Tag 3 follows the same pattern: reading while unset yields 0, and ectypeIdSpecified
        /// reports whether a value was actually assigned or received.
        /// </summary>
        private int? _ectypeId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ectypeId { get { return _ectypeId ?? default(int); } set { _ectypeId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool ectypeIdSpecified { get { return _ectypeId != null; } set { if (value == (_ectypeId == null)) _ectypeId = value ? this.ectypeId : (int?)null; } }
        private bool ShouldSerializeectypeId() { return ectypeIdSpecified; }
        private void ResetectypeId() { ectypeIdSpecified = false; }

        /// <summary>
        /// Tag 4 follows the same pattern. Deserializing a payload that contains tag 4 sets the
        /// field non-null, so starSpecified becomes true even when the received value is 0.
        /// </summary>
        private int? _star;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star { get { return _star ?? default(int); } set { _star = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool starSpecified { get { return _star != null; } set { if (value == (_star == null)) _star = value ? this.star : (int?)null; } }
        private bool ShouldSerializestar() { return starSpecified; }
        private void Resetstar() { starSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
