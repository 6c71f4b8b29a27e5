/*
 * Defines protobuf message contracts, serialized through protobuf-net, for a timed exchange entry,
 * per-entry counts and purchase flags, and the request and reply for an exchange. Each scalar
 * field keeps a nullable backing value so that "never set" is distinct from "set to zero or
 * false". The public property reads that value or a fallback, and the Specified property reports
 * and toggles presence. The private ShouldSerialize and Reset methods let the serializer skip or
 * clear absent fields. Each class also holds an extension object for unrecognized fields, and the
 * classes share no state or call order.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Holds fifteen optional integer fields numbered 1 to 15; the wire identifies fields by these
	/// numbers, not by property names, so changing a number breaks reading of bytes written before
	/// the change.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TimeExchangeItem")]
	public class TimeExchangeItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The backing fields all start null, so a fresh instance serializes to no fields at all
		/// until something is assigned.
		/// </summary>
		public TimeExchangeItem() {}
		
		/// <summary>
		/// Null means the field was absent from decoded input or never assigned; reading id then
		/// still yields 0, so code that must tell 0 apart from absent has to check idSpecified.
		/// </summary>
		private int? _id;
		/// <summary>
		/// TwosComplement writes a plain varint: a value such as 5 takes one byte, while any
		/// negative id takes ten bytes because it is sign-extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id ?? default(int); }
			// Any assignment, 0 included, marks the field present, so it will be written on the
			// next serialize.
			set { _id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			// Presence is decided only by the backing field being non-null, never by the value, so
			// an explicit 0 counts as specified.
			get { return _id != null; }
			// Acts only when the requested state differs from the current one. If _id is null and
			// true is assigned, then true == true, and _id becomes this.id, which is 0. If _id is
			// 5 and false is assigned, then false == false, and _id becomes null. If _id is 5 and
			// true is assigned, then true != false, and 5 is kept.
			set { if (value == (_id == null)) _id = value ? this.id : default(int?); }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX by name and skips field X when it returns false, so
		/// only assigned or decoded values reach the output.
		/// </summary>
		private bool ShouldSerializeid() { return idSpecified; }
		/// <summary>
		/// Clears presence through the Specified setter, leaving the backing field null exactly as
		/// after construction.
		/// </summary>
		private void Resetid() { idSpecified = false; }
		
		/// <summary>
		/// Uses the same presence pattern as id; an absent day reads as 0.
		/// </summary>
		private int? _day;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int day
		{
			get { return _day ?? default(int); }
			set { _day = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool daySpecified
		{
			get { return _day != null; }
			set { if (value == (_day == null)) _day = value ? this.day : default(int?); }
		}
		private bool ShouldSerializeday() { return daySpecified; }
		private void Resetday() { daySpecified = false; }
		
		/// <summary>
		/// Each cost and count is stored independently, and nothing here ties cost1 to cost_num1,
		/// so a message may carry either one without the other.
		/// </summary>
		private int? _cost1;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost1
		{
			// Returns 0 when unset; a consumer can't tell "no cost1" from "cost1 of 0" without
			// cost1Specified.
			get { return _cost1 ?? default(int); }
			set { _cost1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost1Specified
		{
			get { return _cost1 != null; }
			set { if (value == (_cost1 == null)) _cost1 = value ? this.cost1 : default(int?); }
		}
		private bool ShouldSerializecost1() { return cost1Specified; }
		private void Resetcost1() { cost1Specified = false; }
		
		private int? _cost_num1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost_num1
		{
			get { return _cost_num1 ?? default(int); }
			set { _cost_num1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost_num1Specified
		{
			get { return _cost_num1 != null; }
			set { if (value == (_cost_num1 == null)) _cost_num1 = value ? this.cost_num1 : default(int?); }
		}
		private bool ShouldSerializecost_num1() { return cost_num1Specified; }
		private void Resetcost_num1() { cost_num1Specified = false; }
		
		/// <summary>
		/// The second cost pair, fields 5 and 6, follows the same independent, nullable layout as
		/// the first.
		/// </summary>
		private int? _cost2;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost2
		{
			get { return _cost2 ?? default(int); }
			set { _cost2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost2Specified
		{
			get { return _cost2 != null; }
			set { if (value == (_cost2 == null)) _cost2 = value ? this.cost2 : default(int?); }
		}
		private bool ShouldSerializecost2() { return cost2Specified; }
		private void Resetcost2() { cost2Specified = false; }
		
		private int? _cost_num2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cost_num2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost_num2
		{
			get { return _cost_num2 ?? default(int); }
			set { _cost_num2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost_num2Specified
		{
			get { return _cost_num2 != null; }
			set { if (value == (_cost_num2 == null)) _cost_num2 = value ? this.cost_num2 : default(int?); }
		}
		private bool ShouldSerializecost_num2() { return cost_num2Specified; }
		private void Resetcost_num2() { cost_num2Specified = false; }
		
		/// <summary>
		/// The reward fields 7 to 10 follow the same pattern; every one defaults to 0 when absent.
		/// </summary>
		private int? _reward1;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reward1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward1
		{
			get { return _reward1 ?? default(int); }
			set { _reward1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward1Specified
		{
			get { return _reward1 != null; }
			set { if (value == (_reward1 == null)) _reward1 = value ? this.reward1 : default(int?); }
		}
		private bool ShouldSerializereward1() { return reward1Specified; }
		private void Resetreward1() { reward1Specified = false; }
		
		private int? _reward_num1;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reward_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_num1
		{
			get { return _reward_num1 ?? default(int); }
			set { _reward_num1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_num1Specified
		{
			get { return _reward_num1 != null; }
			set { if (value == (_reward_num1 == null)) _reward_num1 = value ? this.reward_num1 : default(int?); }
		}
		private bool ShouldSerializereward_num1() { return reward_num1Specified; }
		private void Resetreward_num1() { reward_num1Specified = false; }
		
		private int? _reward2;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"reward2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward2
		{
			get { return _reward2 ?? default(int); }
			set { _reward2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward2Specified
		{
			get { return _reward2 != null; }
			set { if (value == (_reward2 == null)) _reward2 = value ? this.reward2 : default(int?); }
		}
		private bool ShouldSerializereward2() { return reward2Specified; }
		private void Resetreward2() { reward2Specified = false; }
		
		private int? _reward_num2;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"reward_num2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_num2
		{
			get { return _reward_num2 ?? default(int); }
			set { _reward_num2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_num2Specified
		{
			get { return _reward_num2 != null; }
			set { if (value == (_reward_num2 == null)) _reward_num2 = value ? this.reward_num2 : default(int?); }
		}
		private bool ShouldSerializereward_num2() { return reward_num2Specified; }
		private void Resetreward_num2() { reward_num2Specified = false; }
		
		/// <summary>
		/// The equipment pairs, fields 11 to 14, are also separate optional values with no shared
		/// validation.
		/// </summary>
		private int? _cost_equip1;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cost_equip1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost_equip1
		{
			get { return _cost_equip1 ?? default(int); }
			set { _cost_equip1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost_equip1Specified
		{
			get { return _cost_equip1 != null; }
			set { if (value == (_cost_equip1 == null)) _cost_equip1 = value ? this.cost_equip1 : default(int?); }
		}
		private bool ShouldSerializecost_equip1() { return cost_equip1Specified; }
		private void Resetcost_equip1() { cost_equip1Specified = false; }
		
		private int? _cost_equip_num1;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"cost_equip_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cost_equip_num1
		{
			get { return _cost_equip_num1 ?? default(int); }
			set { _cost_equip_num1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cost_equip_num1Specified
		{
			get { return _cost_equip_num1 != null; }
			set { if (value == (_cost_equip_num1 == null)) _cost_equip_num1 = value ? this.cost_equip_num1 : default(int?); }
		}
		private bool ShouldSerializecost_equip_num1() { return cost_equip_num1Specified; }
		private void Resetcost_equip_num1() { cost_equip_num1Specified = false; }
		
		private int? _reward_equip1;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reward_equip1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_equip1
		{
			get { return _reward_equip1 ?? default(int); }
			set { _reward_equip1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_equip1Specified
		{
			get { return _reward_equip1 != null; }
			set { if (value == (_reward_equip1 == null)) _reward_equip1 = value ? this.reward_equip1 : default(int?); }
		}
		private bool ShouldSerializereward_equip1() { return reward_equip1Specified; }
		private void Resetreward_equip1() { reward_equip1Specified = false; }
		
		private int? _reward_equip_num1;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward_equip_num1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_equip_num1
		{
			get { return _reward_equip_num1 ?? default(int); }
			set { _reward_equip_num1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_equip_num1Specified
		{
			get { return _reward_equip_num1 != null; }
			set { if (value == (_reward_equip_num1 == null)) _reward_equip_num1 = value ? this.reward_equip_num1 : default(int?); }
		}
		private bool ShouldSerializereward_equip_num1() { return reward_equip_num1Specified; }
		private void Resetreward_equip_num1() { reward_equip_num1Specified = false; }
		
		/// <summary>
		/// Field 15 is the highest number whose tag still fits in one byte; a field numbered 16 or
		/// above would need a two-byte tag.
		/// </summary>
		private int? _max_num;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int max_num
		{
			// An absent max_num reads as 0, the same as an explicit 0, so a limit check built on
			// this property alone can't tell the two apart.
			get { return _max_num ?? default(int); }
			set { _max_num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool max_numSpecified
		{
			get { return _max_num != null; }
			set { if (value == (_max_num == null)) _max_num = value ? this.max_num : default(int?); }
		}
		private bool ShouldSerializemax_num() { return max_numSpecified; }
		private void Resetmax_num() { max_numSpecified = false; }
		/// <summary>
		/// This starts null; protobuf-net keeps fields with unknown numbers here while decoding and
		/// writes them back on encode, so they survive a round trip through this class.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// An explicit interface implementation: the ref lets Extensible create and store the
		/// object on first need when createIfMissing is true, and with false it can return null if
		/// nothing was stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs a 64-bit entry_id with a 32-bit num, both optional.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RoleNum")]
	public class RoleNum : global::ProtoBuf.IExtensible
	{
		public RoleNum() {}
		
		/// <summary>
		/// entry_id is a long, so values beyond the int range encode as longer varints, and an
		/// absent value reads as 0L.
		/// </summary>
		private long? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long entry_id
		{
			get { return _entry_id ?? default(long); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? this.entry_id : default(long?); }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
		
		/// <summary>
		/// Uses the same presence rules as the other fields; an absent num reads as 0.
		/// </summary>
		private int? _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
			get { return _num != null; }
			set { if (value == (_num == null)) _num = value ? this.num : default(int?); }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Pairs an entry_id with an optional boolean flag.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RoleBuy")]
	public class RoleBuy : global::ProtoBuf.IExtensible
	{
		public RoleBuy() {}
		
		private long? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long entry_id
		{
			get { return _entry_id ?? default(long); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? this.entry_id : default(long?); }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
		
		private bool? _buy;
		/// <summary>
		/// DataFormat.Default encodes a bool as a one-byte varint of 0 or 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool buy
		{
			// An absent buy reads as false, the same as an explicit false; only buySpecified tells
			// them apart.
			get { return _buy ?? default(bool); }
			set { _buy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool buySpecified
		{
			get { return _buy != null; }
			// Setting buySpecified to true on an unset field stores false, because this.buy falls
			// back to false.
			set { if (value == (_buy == null)) _buy = value ? this.buy : default(bool?); }
		}
		private bool ShouldSerializebuy() { return buySpecified; }
		private void Resetbuy() { buySpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has the same field numbers and wire types as RoleNum, so bytes written from one decode into
	/// the other with identical values.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MultiNum")]
	public class MultiNum : global::ProtoBuf.IExtensible
	{
		public MultiNum() {}
		
		private long? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long entry_id
		{
			get { return _entry_id ?? default(long); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? this.entry_id : default(long?); }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
		
		private int? _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num
		{
			get { return _num ?? default(int); }
			set { _num = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
			get { return _num != null; }
			set { if (value == (_num == null)) _num = value ? this.num : default(int?); }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries only entry_id; if it is unset, the message is written with no fields, and a receiver
	/// reading entry_id gets 0.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TimeExchangeItemRequest")]
	public class TimeExchangeItemRequest : global::ProtoBuf.IExtensible
	{
		public TimeExchangeItemRequest() {}
		
		private long? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long entry_id
		{
			get { return _entry_id ?? default(long); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? this.entry_id : default(long?); }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"TimeExchangeItemResponse")]
	public class TimeExchangeItemResponse : global::ProtoBuf.IExtensible
	{
		public TimeExchangeItemResponse() {}
		
		/// <summary>
		/// Stores the enum as a nullable value so that "no result sent" remains distinct from any
		/// enum member.
		/// </summary>
		private ActivityResult? _result;
		/// <summary>
		/// The enum travels as a varint of its underlying integer value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActivityResult result
		{
			// When no result was decoded or assigned, this returns ACTIVITY_SUCCESS, so an absent
			// field reads as success; resultSpecified is the only way to see that nothing arrived.
			get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
			set { _result = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get { return _result != null; }
			// Setting true on an unset result stores ACTIVITY_SUCCESS, because this.result falls
			// back to it rather than to the enum's zero value.
			set { if (value == (_result == null)) _result = value ? this.result : default(ActivityResult?); }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Has no fields, so it serializes to zero bytes unless extension data was stored.
	/// </summary>
	[global::System.Serializable, ProtoBuf.ProtoContract(Name=@"GetTimeBuyRequest")]
	public class GetTimeBuyRequest : global::ProtoBuf.IExtensible
	{
		public GetTimeBuyRequest() {}
		/// <summary>
		/// This is the only state this class holds, and it stays null until extension data is
		/// requested or decoded.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
