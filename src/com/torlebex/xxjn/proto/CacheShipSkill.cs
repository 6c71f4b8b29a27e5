/*
 * Describes one ship skill entry. id (tag 1) and skillId (tag 2) are plain values that are skipped
 * when 0. skillLv (tag 3) is nullable, so an explicit level 0 is still sent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheShipSkill")]
    public class CacheShipSkill : global::ProtoBuf.IExtensible
    {
        public CacheShipSkill() {}

        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _skillId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillId { get { return _skillId; } set { _skillId = value; } }

        /// <summary>
        /// Null means tag 3 was not received. skillLvSpecified reports that, because the getter
        /// alone turns null into 0.
        /// </summary>
        private int? _skillLv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillLv { get { return _skillLv ?? default(int); } set { _skillLv = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool skillLvSpecified { get { return _skillLv != null; } set { if (value == (_skillLv == null)) _skillLv = value ? this.skillLv : (int?)null; } }
        private bool ShouldSerializeskillLv() { return skillLvSpecified; }
        private void ResetskillLv() { skillLvSpecified = false; }

        /// <summary>
        /// Keeps tags this class does not declare, so a read-then-write passes them through
        /// unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
