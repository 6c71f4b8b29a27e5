/*
 * Defines a protobuf-net message holding one battle unit's integer and double stats and two
 * repeated SkillUnit lists. Each scalar lives in a private nullable backing field, so the type can
 * tell "never set" apart from "set to zero". The public property reads zero when the field is
 * unset. The paired Specified property reports and toggles presence, and the ShouldSerialize and
 * Reset methods give that same flag to the serializer. The two lists are created once and exposed
 * through getters only, so deserialization fills them in place, and unknown wire fields are kept
 * in an extension object so they survive a read-write round trip.
 */
using System;
using System.Collections.Generic;

namespace com.torlebex.xxjn.proto {
    
    /// <summary>
    /// The contract Name fixes the message name protobuf-net uses. Wire compatibility rests on the
    /// numeric tag in each ProtoMember, not on property names, so a tag must not be reused or
    /// renumbered. Serializable lets field-copying formatters work on the same object, including
    /// its nullable backing fields.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name=@"BattleUnit")]
    public class BattleUnit : ProtoBuf.IExtensible {
    
    
        /// <summary>
        /// Tag 2 is optional and, with TwosComplement, is written as a plain varint, so a negative
        /// level takes the full ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            // An unset level reads as 0, so this getter alone cannot tell absent from an explicit
            // 0; use levelSpecified for that.
            get { return _level ?? default(int); }
            // Any assignment, 0 included, makes the backing field non-null, so the value is
            // written on the next serialization.
            set { _level = value; }
        }
        /// <summary>
        /// Hidden from property grids and from XmlSerializer so presence is not emitted as its own
        /// element; it only mirrors whether _level is non-null.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelSpecified
        {
            // Presence comes straight from the backing field, so it stays true after level is set
            // to 0.
            get { return _level != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores this.level, which reads 0, so the field becomes
            // present with value 0; setting true on a field already holding 5 leaves 5. Setting
            // false on a present field nulls it, and setting false when it is already null does
            // nothing.
            set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name convention and skips tag 2 when it returns false,
        /// so an unset level is left out rather than written as 0.
        /// </summary>
        private bool ShouldSerializelevel() { return levelSpecified; }
        /// <summary>
        /// Also found by name convention: clearing presence returns level to the unset state, after
        /// which the getter reads 0 again.
        /// </summary>
        private void Resetlevel() { levelSpecified = false; }
    
        /// <summary>
        /// pos and each scalar after it repeat the level pattern of nullable backing field,
        /// Specified, ShouldSerialize and Reset; only the tag, name and type change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos ?? default(int); }
            set { _pos = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool posSpecified
        {
            get { return _pos != null; }
            set { if (value == (_pos == null)) _pos = value ? this.pos : (int?)null; }
        }
        private bool ShouldSerializepos() { return posSpecified; }
        private void Resetpos() { posSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soulId
        {
            get { return _soulId ?? default(int); }
            set { _soulId = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool soulIdSpecified
        {
            get { return _soulId != null; }
            set { if (value == (_soulId == null)) _soulId = value ? this.soulId : (int?)null; }
        }
        private bool ShouldSerializesoulId() { return soulIdSpecified; }
        private void ResetsoulId() { soulIdSpecified = false; }
    
        /// <summary>
        /// No relation between curHp and hp is enforced in this class: each is set and serialized
        /// on its own, and a curHp above hp is accepted as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double curHp
        {
            get { return _curHp ?? default(double); }
            set { _curHp = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool curHpSpecified
        {
            get { return _curHp != null; }
            // Turning curHpSpecified on for an unset field stores 0.0 from the getter, because the
            // backing field was null and there is no earlier value to restore.
            set { if (value == (_curHp == null)) _curHp = value ? this.curHp : (double?)null; }
        }
        private bool ShouldSerializecurHp() { return curHpSpecified; }
        private void ResetcurHp() { curHpSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double hp
        {
            get { return _hp ?? default(double); }
            set { _hp = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool hpSpecified
        {
            get { return _hp != null; }
            set { if (value == (_hp == null)) _hp = value ? this.hp : (double?)null; }
        }
        private bool ShouldSerializehp() { return hpSpecified; }
        private void Resethp() { hpSpecified = false; }
    
        /// <summary>
        /// The double stats from here on are stored exactly as assigned; this class does no
        /// clamping or range checking on any of them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double atk
        {
            get { return _atk ?? default(double); }
            set { _atk = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool atkSpecified
        {
            get { return _atk != null; }
            set { if (value == (_atk == null)) _atk = value ? this.atk : (double?)null; }
        }
        private bool ShouldSerializeatk() { return atkSpecified; }
        private void Resetatk() { atkSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double defense
        {
            get { return _defense ?? default(double); }
            set { _defense = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool defenseSpecified
        {
            get { return _defense != null; }
            set { if (value == (_defense == null)) _defense = value ? this.defense : (double?)null; }
        }
        private bool ShouldSerializedefense() { return defenseSpecified; }
        private void Resetdefense() { defenseSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double crit
        {
            get { return _crit ?? default(double); }
            set { _crit = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool critSpecified
        {
            get { return _crit != null; }
            set { if (value == (_crit == null)) _crit = value ? this.crit : (double?)null; }
        }
        private bool ShouldSerializecrit() { return critSpecified; }
        private void Resetcrit() { critSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double dodge
        {
            get { return _dodge ?? default(double); }
            set { _dodge = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool dodgeSpecified
        {
            get { return _dodge != null; }
            set { if (value == (_dodge == null)) _dodge = value ? this.dodge : (double?)null; }
        }
        private bool ShouldSerializedodge() { return dodgeSpecified; }
        private void Resetdodge() { dodgeSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lightResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double lightResist
        {
            get { return _lightResist ?? default(double); }
            set { _lightResist = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool lightResistSpecified
        {
            get { return _lightResist != null; }
            set { if (value == (_lightResist == null)) _lightResist = value ? this.lightResist : (double?)null; }
        }
        private bool ShouldSerializelightResist() { return lightResistSpecified; }
        private void ResetlightResist() { lightResistSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"entityResist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double entityResist
        {
            get { return _entityResist ?? default(double); }
            set { _entityResist = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool entityResistSpecified
        {
            get { return _entityResist != null; }
            set { if (value == (_entityResist == null)) _entityResist = value ? this.entityResist : (double?)null; }
        }
        private bool ShouldSerializeentityResist() { return entityResistSpecified; }
        private void ResetentityResist() { entityResistSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"decDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double decDamage
        {
            get { return _decDamage ?? default(double); }
            set { _decDamage = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool decDamageSpecified
        {
            get { return _decDamage != null; }
            set { if (value == (_decDamage == null)) _decDamage = value ? this.decDamage : (double?)null; }
        }
        private bool ShouldSerializedecDamage() { return decDamageSpecified; }
        private void ResetdecDamage() { decDamageSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"incDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double incDamage
        {
            get { return _incDamage ?? default(double); }
            set { _incDamage = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool incDamageSpecified
        {
            get { return _incDamage != null; }
            set { if (value == (_incDamage == null)) _incDamage = value ? this.incDamage : (double?)null; }
        }
        private bool ShouldSerializeincDamage() { return incDamageSpecified; }
        private void ResetincDamage() { incDamageSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fireRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double fireRange
        {
            get { return _fireRange ?? default(double); }
            set { _fireRange = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool fireRangeSpecified
        {
            get { return _fireRange != null; }
            set { if (value == (_fireRange == null)) _fireRange = value ? this.fireRange : (double?)null; }
        }
        private bool ShouldSerializefireRange() { return fireRangeSpecified; }
        private void ResetfireRange() { fireRangeSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"moveSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double moveSpeed
        {
            get { return _moveSpeed ?? default(double); }
            set { _moveSpeed = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool moveSpeedSpecified
        {
            get { return _moveSpeed != null; }
            set { if (value == (_moveSpeed == null)) _moveSpeed = value ? this.moveSpeed : (double?)null; }
        }
        private bool ShouldSerializemoveSpeed() { return moveSpeedSpecified; }
        private void ResetmoveSpeed() { moveSpeedSpecified = false; }
    
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"atkSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double atkSpeed
        {
            get { return _atkSpeed ?? default(double); }
            set { _atkSpeed = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool atkSpeedSpecified
        {
            get { return _atkSpeed != null; }
            set { if (value == (_atkSpeed == null)) _atkSpeed = value ? this.atkSpeed : (double?)null; }
        }
        private bool ShouldSerializeatkSpeed() { return atkSpeedSpecified; }
        private void ResetatkSpeed() { atkSpeedSpecified = false; }
    
        /// <summary>
        /// An unset critMulti reads as 0.0, not 1.0, so code that needs a neutral multiplier has to
        /// check critMultiSpecified first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"critMulti", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double critMulti
        {
            get { return _critMulti ?? default(double); }
            set { _critMulti = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool critMultiSpecified
        {
            get { return _critMulti != null; }
            set { if (value == (_critMulti == null)) _critMulti = value ? this.critMulti : (double?)null; }
        }
        private bool ShouldSerializecritMulti() { return critMultiSpecified; }
        private void ResetcritMulti() { critMultiSpecified = false; }
    
        /// <summary>
        /// The list is created once and held readonly, so its reference never changes and the
        /// getter never returns null. protobuf-net appends decoded items into this instance, so
        /// deserializing into a reused object adds to whatever the list already holds.
        /// </summary>
        private readonly List<SkillUnit> _equipSkill = new List<SkillUnit>();
        /// <summary>
        /// Repeated field with tag 19 and no Specified pair: an empty list writes nothing, and
        /// presence amounts to Count being above zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"equipSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SkillUnit> equipSkill {
            get { return _equipSkill; }
        }
    
        /// <summary>
        /// Same ownership rule as equipSkill: with no setter, callers change the contents and never
        /// the reference.
        /// </summary>
        private readonly List<SkillUnit> _soulSkill = new List<SkillUnit>();
        [global::ProtoBuf.ProtoMember(20, Name=@"soulSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SkillUnit> soulSkill {
            get { return _soulSkill; }
        }
    
        /// <summary>
        /// quality and refactor_num return to int with the same presence pattern and take tags 21
        /// and 22, after the two list tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality
        {
            get { return _quality ?? default(int); }
            set { _quality = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool qualitySpecified
        {
            get { return _quality != null; }
            set { if (value == (_quality == null)) _quality = value ? this.quality : (int?)null; }
        }
        private bool ShouldSerializequality() { return qualitySpecified; }
        private void Resetquality() { qualitySpecified = false; }
    
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int refactor_num
        {
            get { return _refactor_num ?? default(int); }
            set { _refactor_num = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool refactor_numSpecified
        {
            get { return _refactor_num != null; }
            set { if (value == (_refactor_num == null)) _refactor_num = value ? this.refactor_num : (int?)null; }
        }
        private bool ShouldSerializerefactor_num() { return refactor_numSpecified; }
        private void Resetrefactor_num() { refactor_numSpecified = false; }
  
        /// <summary>
        /// These nullable fields are the one source of presence: null means absent on the wire, and
        /// any value, 0 included, means present.
        /// </summary>
        private int? _level;
        private int? _pos;
        private int? _soulId;
        /// <summary>
        /// Doubles are nullable as well, so 0.0 stays distinct from an absent value.
        /// </summary>
        private double? _curHp;
        private double? _hp;
        private double? _atk;
        private double? _defense;
        private double? _crit;
        private double? _dodge;
        private double? _lightResist;
        private double? _entityResist;
        private double? _decDamage;
        private double? _incDamage;
        private double? _fireRange;
        private double? _moveSpeed;
        private double? _atkSpeed;
        private double? _critMulti;
        private int? _quality;
        private int? _refactor_num;
        /// <summary>
        /// Holds fields read from the wire whose tags match no member here, so they are written out
        /// again on serialization; it stays null until first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface member used by protobuf-net. With createIfMissing true it allocates
        /// the extension store into extensionObject by ref on first use; with false it can return
        /// null when no unknown fields were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
