/*
 * Holds one record as a protobuf-net message: a long id, one string and twenty-two int fields,
 * each bound to a fixed field number. Every field lives in a nullable backing slot, so the type
 * can tell "never set" apart from "set to zero or empty". The public getter hides that difference
 * by returning the default, and the matching Specified property exposes it. While writing,
 * protobuf-net calls each private ShouldSerialize method to skip absent fields, and it calls each
 * Reset method to clear one; both work through the Specified property. Fields whose tags this type
 * does not map are kept in the extension object, so a read followed by a write carries them
 * through.
 */
using System;

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// The Name given to ProtoContract only sets the message name that protobuf-net reports; wire
	/// data carries field numbers, so renaming a property leaves the encoding unchanged, but
	/// changing any ProtoMember number does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheSoul")]
	public class CacheSoul : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All backing fields start null, so a new instance serializes to an empty message until
		/// some property is assigned.
		/// </summary>
		public CacheSoul() {}
		
		/// <summary>
		/// Null means id was never set or has been cleared; the getter turns that into 0, so read
		/// idSpecified to tell an absent id from a stored 0.
		/// </summary>
		private long? _id;
		/// <summary>
		/// TwosComplement on a long writes a plain varint: small non-negative ids take one or two
		/// bytes, while any negative id takes the full ten bytes because its sign bits fill the top
		/// of the 64-bit value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			// For example, after deserializing a message with no field 1, id reads 0 and
			// idSpecified reads false.
			get { return _id ?? default(long); }
			// Any assignment, including 0, makes the field present, so it will be written on the
			// next serialize.
			set { _id = value; }
		}
		/// <summary>
		/// XmlIgnore keeps this flag from being written as an XML element of its own, and
		/// Browsable(false) hides it from property grids; it exists for presence checks.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return _id != null; }
			// Acts only when the requested state differs from the current one. Trace: with _id
			// null, setting true makes 'true == true' hold and stores this.id, which reads 0, so
			// id becomes a present 0; with 5 stored, setting false makes 'false == false' hold and
			// stores null; setting true while 5 is stored leaves 5 untouched.
			set { if (value == (_id == null)) _id = value ? this.id : (long?)null; }
		}
		/// <summary>
		/// protobuf-net finds this private method through the ShouldSerialize plus member name
		/// pattern and skips tag 1 when it returns false, so an absent id costs no bytes.
		/// </summary>
		private bool ShouldSerializeid() { return idSpecified; }
		/// <summary>
		/// Found through the Reset plus member name pattern; clearing via idSpecified sets _id to
		/// null, after which id reads 0 again.
		/// </summary>
		private void Resetid() { idSpecified = false; }
		
		/// <summary>
		/// Same presence pattern as id, with int in place of long, under tag 2.
		/// </summary>
		private int? _soulId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_soulId == null)) _soulId = value ? this.soulId : (int?)null; }
		}
		private bool ShouldSerializesoulId() { return soulIdSpecified; }
		private void ResetsoulId() { soulIdSpecified = false; }
		
		private int? _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		
		/// <summary>
		/// Tags run 2, 3, 4 and then jump to 7 on equips and to 9 on remould; numbers 5, 6 and 8
		/// are not mapped on this type, so fields with those tags in incoming data go to the
		/// extension object and not to a property.
		/// </summary>
		private int? _exp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp ?? default(int); }
			set { _exp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool expSpecified
		{
			get { return _exp != null; }
			set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; }
		}
		private bool ShouldSerializeexp() { return expSpecified; }
		private void Resetexp() { expSpecified = false; }
		
		/// <summary>
		/// For the string field, null alone marks absence; an empty string counts as a present
		/// value and is written as tag 7 with length 0.
		/// </summary>
		private string _equips;
		/// <summary>
		/// DataFormat.Default for a string means a length-prefixed UTF-8 value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string equips
		{
			// Readers never get null from equips: absent and empty both read as "", so only
			// equipsSpecified tells them apart.
			get { return _equips ?? string.Empty; }
			// Assigning null here clears the field, just as equipsSpecified = false would.
			set { _equips = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool equipsSpecified
		{
			get { return _equips != null; }
			// Setting true while the field is absent stores this.equips, which reads "", so the
			// field becomes a present empty string.
			set { if (value == (_equips == null)) _equips = value ? this.equips : (string)null; }
		}
		private bool ShouldSerializeequips() { return equipsSpecified; }
		private void Resetequips() { equipsSpecified = false; }
		
		private int? _remould;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remould", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remould
		{
			get { return _remould ?? default(int); }
			set { _remould = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool remouldSpecified
		{
			get { return _remould != null; }
			set { if (value == (_remould == null)) _remould = value ? this.remould : (int?)null; }
		}
		private bool ShouldSerializeremould() { return remouldSpecified; }
		private void Resetremould() { remouldSpecified = false; }
		
		private int? _quality;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		
		/// <summary>
		/// Like every int field here, deads uses TwosComplement, so a negative value is written as
		/// a ten-byte varint rather than a short zigzag one; switching the DataFormat to ZigZag
		/// would change the bytes that readers of this format expect.
		/// </summary>
		private int? _deads;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deads", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int deads
		{
			get { return _deads ?? default(int); }
			set { _deads = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool deadsSpecified
		{
			get { return _deads != null; }
			set { if (value == (_deads == null)) _deads = value ? this.deads : (int?)null; }
		}
		private bool ShouldSerializedeads() { return deadsSpecified; }
		private void Resetdeads() { deadsSpecified = false; }
		
		private int? _fashion;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fashion
		{
			get { return _fashion ?? default(int); }
			set { _fashion = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fashionSpecified
		{
			get { return _fashion != null; }
			set { if (value == (_fashion == null)) _fashion = value ? this.fashion : (int?)null; }
		}
		private bool ShouldSerializefashion() { return fashionSpecified; }
		private void Resetfashion() { fashionSpecified = false; }
		
		/// <summary>
		/// skill_lv_1 through skill_lv_5 take the consecutive tags 13 to 17 and are independent
		/// fields; nothing here groups them, so the presence of each one is tracked separately.
		/// </summary>
		private int? _skill_lv_1;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"skill_lv_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_lv_1
		{
			get { return _skill_lv_1 ?? default(int); }
			set { _skill_lv_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_lv_1Specified
		{
			get { return _skill_lv_1 != null; }
			set { if (value == (_skill_lv_1 == null)) _skill_lv_1 = value ? this.skill_lv_1 : (int?)null; }
		}
		private bool ShouldSerializeskill_lv_1() { return skill_lv_1Specified; }
		private void Resetskill_lv_1() { skill_lv_1Specified = false; }
		
		private int? _skill_lv_2;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"skill_lv_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_lv_2
		{
			get { return _skill_lv_2 ?? default(int); }
			set { _skill_lv_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_lv_2Specified
		{
			get { return _skill_lv_2 != null; }
			set { if (value == (_skill_lv_2 == null)) _skill_lv_2 = value ? this.skill_lv_2 : (int?)null; }
		}
		private bool ShouldSerializeskill_lv_2() { return skill_lv_2Specified; }
		private void Resetskill_lv_2() { skill_lv_2Specified = false; }
		
		private int? _skill_lv_3;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skill_lv_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_lv_3
		{
			get { return _skill_lv_3 ?? default(int); }
			set { _skill_lv_3 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_lv_3Specified
		{
			get { return _skill_lv_3 != null; }
			set { if (value == (_skill_lv_3 == null)) _skill_lv_3 = value ? this.skill_lv_3 : (int?)null; }
		}
		private bool ShouldSerializeskill_lv_3() { return skill_lv_3Specified; }
		private void Resetskill_lv_3() { skill_lv_3Specified = false; }
		
		private int? _skill_lv_4;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"skill_lv_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_lv_4
		{
			get { return _skill_lv_4 ?? default(int); }
			set { _skill_lv_4 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_lv_4Specified
		{
			get { return _skill_lv_4 != null; }
			set { if (value == (_skill_lv_4 == null)) _skill_lv_4 = value ? this.skill_lv_4 : (int?)null; }
		}
		private bool ShouldSerializeskill_lv_4() { return skill_lv_4Specified; }
		private void Resetskill_lv_4() { skill_lv_4Specified = false; }
		
		private int? _skill_lv_5;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skill_lv_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skill_lv_5
		{
			get { return _skill_lv_5 ?? default(int); }
			set { _skill_lv_5 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool skill_lv_5Specified
		{
			get { return _skill_lv_5 != null; }
			set { if (value == (_skill_lv_5 == null)) _skill_lv_5 = value ? this.skill_lv_5 : (int?)null; }
		}
		private bool ShouldSerializeskill_lv_5() { return skill_lv_5Specified; }
		private void Resetskill_lv_5() { skill_lv_5Specified = false; }
		
		/// <summary>
		/// The getter gives 0 both when battleState was never sent and when 0 was sent, so code
		/// that treats 0 as a meaningful state must check battleStateSpecified.
		/// </summary>
		private int? _battleState;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"battleState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int battleState
		{
			get { return _battleState ?? default(int); }
			set { _battleState = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool battleStateSpecified
		{
			get { return _battleState != null; }
			set { if (value == (_battleState == null)) _battleState = value ? this.battleState : (int?)null; }
		}
		private bool ShouldSerializebattleState() { return battleStateSpecified; }
		private void ResetbattleState() { battleStateSpecified = false; }
		
		private int? _refactor_num;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_refactor_num == null)) _refactor_num = value ? this.refactor_num : (int?)null; }
		}
		private bool ShouldSerializerefactor_num() { return refactor_numSpecified; }
		private void Resetrefactor_num() { refactor_numSpecified = false; }
		
		/// <summary>
		/// The four fields ending in _prepared (tags 20 to 23) and the four fields from tag 24 on
		/// share name stems, but nothing in this type copies or compares one set to the other; each
		/// is stored and serialized on its own.
		/// </summary>
		private int? _refactor_hp_prepared;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"refactor_hp_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_hp_prepared
		{
			get { return _refactor_hp_prepared ?? default(int); }
			set { _refactor_hp_prepared = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_hp_preparedSpecified
		{
			get { return _refactor_hp_prepared != null; }
			set { if (value == (_refactor_hp_prepared == null)) _refactor_hp_prepared = value ? this.refactor_hp_prepared : (int?)null; }
		}
		private bool ShouldSerializerefactor_hp_prepared() { return refactor_hp_preparedSpecified; }
		private void Resetrefactor_hp_prepared() { refactor_hp_preparedSpecified = false; }
		
		private int? _refactor_atk_prepared;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"refactor_atk_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_atk_prepared
		{
			get { return _refactor_atk_prepared ?? default(int); }
			set { _refactor_atk_prepared = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_atk_preparedSpecified
		{
			get { return _refactor_atk_prepared != null; }
			set { if (value == (_refactor_atk_prepared == null)) _refactor_atk_prepared = value ? this.refactor_atk_prepared : (int?)null; }
		}
		private bool ShouldSerializerefactor_atk_prepared() { return refactor_atk_preparedSpecified; }
		private void Resetrefactor_atk_prepared() { refactor_atk_preparedSpecified = false; }
		
		private int? _refactor_def_prepared;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"refactor_def_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_def_prepared
		{
			get { return _refactor_def_prepared ?? default(int); }
			set { _refactor_def_prepared = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_def_preparedSpecified
		{
			get { return _refactor_def_prepared != null; }
			set { if (value == (_refactor_def_prepared == null)) _refactor_def_prepared = value ? this.refactor_def_prepared : (int?)null; }
		}
		private bool ShouldSerializerefactor_def_prepared() { return refactor_def_preparedSpecified; }
		private void Resetrefactor_def_prepared() { refactor_def_preparedSpecified = false; }
		
		private int? _refactor_light_resist_prepared;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"refactor_light_resist_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_light_resist_prepared
		{
			get { return _refactor_light_resist_prepared ?? default(int); }
			set { _refactor_light_resist_prepared = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_light_resist_preparedSpecified
		{
			get { return _refactor_light_resist_prepared != null; }
			set { if (value == (_refactor_light_resist_prepared == null)) _refactor_light_resist_prepared = value ? this.refactor_light_resist_prepared : (int?)null; }
		}
		private bool ShouldSerializerefactor_light_resist_prepared() { return refactor_light_resist_preparedSpecified; }
		private void Resetrefactor_light_resist_prepared() { refactor_light_resist_preparedSpecified = false; }
		
		private int? _refactor_hp;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"refactor_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_hp
		{
			get { return _refactor_hp ?? default(int); }
			set { _refactor_hp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_hpSpecified
		{
			get { return _refactor_hp != null; }
			set { if (value == (_refactor_hp == null)) _refactor_hp = value ? this.refactor_hp : (int?)null; }
		}
		private bool ShouldSerializerefactor_hp() { return refactor_hpSpecified; }
		private void Resetrefactor_hp() { refactor_hpSpecified = false; }
		
		private int? _refactor_atk;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"refactor_atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_atk
		{
			get { return _refactor_atk ?? default(int); }
			set { _refactor_atk = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_atkSpecified
		{
			get { return _refactor_atk != null; }
			set { if (value == (_refactor_atk == null)) _refactor_atk = value ? this.refactor_atk : (int?)null; }
		}
		private bool ShouldSerializerefactor_atk() { return refactor_atkSpecified; }
		private void Resetrefactor_atk() { refactor_atkSpecified = false; }
		
		private int? _refactor_def;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"refactor_def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_def
		{
			get { return _refactor_def ?? default(int); }
			set { _refactor_def = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_defSpecified
		{
			get { return _refactor_def != null; }
			set { if (value == (_refactor_def == null)) _refactor_def = value ? this.refactor_def : (int?)null; }
		}
		private bool ShouldSerializerefactor_def() { return refactor_defSpecified; }
		private void Resetrefactor_def() { refactor_defSpecified = false; }
		
		/// <summary>
		/// Last mapped field, tag 27; a new field needs a number not already used here, including
		/// the unmapped 5, 6 and 8 if data with those tags may still arrive.
		/// </summary>
		private int? _refactor_light_resist;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"refactor_light_resist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refactor_light_resist
		{
			get { return _refactor_light_resist ?? default(int); }
			set { _refactor_light_resist = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool refactor_light_resistSpecified
		{
			get { return _refactor_light_resist != null; }
			set { if (value == (_refactor_light_resist == null)) _refactor_light_resist = value ? this.refactor_light_resist : (int?)null; }
		}
		private bool ShouldSerializerefactor_light_resist() { return refactor_light_resistSpecified; }
		private void Resetrefactor_light_resist() { refactor_light_resistSpecified = false; }
		
		/// <summary>
		/// Starts null and is created only when GetExtensionObject is called with createIfMissing
		/// true; protobuf-net stores fields with unmapped tags here and writes them back out when
		/// the instance is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference; the
		/// Extensible helper takes the field by ref so that it can create the object on first
		/// demand and store it back on this instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
