/*
 * A protobuf-net message carrying six optional numeric fields under tags 1 to 6. Each field is
 * kept in a nullable backing field, so a field that was never set can be told apart from one set
 * to zero. Each public property reads as zero when its field is unset, and its paired Specified
 * property reports or toggles whether the field is present. The private ShouldSerialize and Reset
 * methods follow the naming pattern the serializer looks for, so only present fields are written.
 * Fields the class does not declare are kept through the IExtensible extension object.
 */
namespace com.torlebex.xxjn.proto{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SimpleSoulUnit")]
    public class SimpleSoulUnit : global::ProtoBuf.IExtensible
    {
        public SimpleSoulUnit() { }

        /// <summary>
        /// Null means the field is absent; any assigned value, including zero, makes it present.
        /// </summary>
        private long? _soulDbId = default(long?);
        /// <summary>
        /// TwosComplement encodes the value as a plain varint, so a negative value takes the full
        /// ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soulDbId
        {
            // An absent field reads as 0, so this getter alone cannot tell 0 from absent; check
            // soulDbIdSpecified for that.
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soulDbIdSpecified
        {
            get { return _soulDbId != null; }
            // The setter acts only when the request changes presence. Setting true while absent
            // stores the getter's 0, so the field becomes present with the value 0. Setting false
            // while present clears it to null. Repeating the current state does nothing, so an
            // existing value is never overwritten.
            set { if (value == (_soulDbId == null)) _soulDbId = value ? this.soulDbId : (long?)null; }
        }
        /// <summary>
        /// Returning false here makes the serializer leave an absent field out of the output.
        /// </summary>
        private bool ShouldSerializesoulDbId() { return soulDbIdSpecified; }
        /// <summary>
        /// Resetting clears the backing field to null rather than setting it to zero.
        /// </summary>
        private void ResetsoulDbId() { soulDbIdSpecified = false; }

        private int? _soulId = default(int?);
        /// <summary>
        /// This field and the four after it follow the same nullable-plus-Specified pattern as
        /// soulDbId, but use 32-bit storage.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulId
        {
            get { return _soulId ?? default(int); }
            set { _soulId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soulIdSpecified
        {
            get { return _soulId != null; }
            // For example, with _soulId null, setting true yields 0 and marks the field present,
            // while setting false leaves it null.
            set { if (value == (_soulId == null)) _soulId = value ? this.soulId : (int?)null; }
        }
        private bool ShouldSerializesoulId() { return soulIdSpecified; }
        private void ResetsoulId() { soulIdSpecified = false; }

        private int? _battlePower = default(int?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battlePower
        {
            get { return _battlePower ?? default(int); }
            set { _battlePower = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battlePowerSpecified
        {
            get { return _battlePower != null; }
            set { if (value == (_battlePower == null)) _battlePower = value ? this.battlePower : (int?)null; }
        }
        private bool ShouldSerializebattlePower() { return battlePowerSpecified; }
        private void ResetbattlePower() { battlePowerSpecified = false; }

        private int? _quality = default(int?);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality
        {
            get { return _quality ?? default(int); }
            set { _quality = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool qualitySpecified
        {
            get { return _quality != null; }
            set { if (value == (_quality == null)) _quality = value ? this.quality : (int?)null; }
        }
        private bool ShouldSerializequality() { return qualitySpecified; }
        private void Resetquality() { qualitySpecified = false; }

        private int? _level = default(int?);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
        }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        private int? _refactor_num = default(int?);
        /// <summary>
        /// The wire name keeps its underscore; the tag 6 identifies the field on the wire, not the
        /// name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refactor_num
        {
            get { return _refactor_num ?? default(int); }
            set { _refactor_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool refactor_numSpecified
        {
            get { return _refactor_num != null; }
            // Same presence toggle as the fields above: an existing value survives setting true
            // again.
            set { if (value == (_refactor_num == null)) _refactor_num = value ? this.refactor_num : (int?)null; }
        }
        private bool ShouldSerializerefactor_num() { return refactor_numSpecified; }
        private void Resetrefactor_num() { refactor_numSpecified = false; }

        /// <summary>
        /// Holds the unknown fields read from the wire, so they can be written back out; it stays
        /// null until something creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is reached only through the IExtensible interface. When createIfMissing is false, a
        /// missing extension object is not created.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
