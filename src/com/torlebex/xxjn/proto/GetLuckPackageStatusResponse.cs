/*
 * Declares protobuf-net message classes as request/response pairs. Scalar fields are optional and
 * held in nullable backing fields, while repeated fields are get-only lists. For each optional
 * field, the getter, a Specified flag and private ShouldSerialize/Reset hooks all read or write
 * the same nullable field. As a result, protobuf-net writes a field only after it has been
 * assigned, and an absent field reads back as its default. Each class also keeps an extension
 * object, so fields whose tags it does not declare survive a read followed by a write.
 */
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Carries two repeated message lists and one optional integer. A receiver cannot tell an empty
	/// list from an absent one, because both decode to an empty list and an empty list writes
	/// nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetLuckPackageStatusResponse")]
  public class GetLuckPackageStatusResponse : IExtensible
  {
    
		/// <summary>
		/// The list is created once and never replaced. The property has no setter, so protobuf-net
		/// appends decoded elements into this instance, and callers fill it with Add rather than by
		/// assignment.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LuckRoleItem> _role_item = new global::System.Collections.Generic.List<LuckRoleItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"role_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LuckRoleItem> role_item
		{
			get { return _role_item; }
		}

		/// <summary>
		/// Shares tag-free independence from role_item: nothing here pairs entries of the two lists
		/// by index or count.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
		[global::ProtoBuf.ProtoMember(2, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleBuy> role_buy
		{
			get { return _role_buy; }
		}

		/// <summary>
		/// Null means days was never set or was reset. The getter then reports 0, so daysSpecified
		/// is the only way to tell an explicit 0 from an absent field.
		/// </summary>
		private int? _days;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int days
		{
			get { return _days ?? default(int); }
			set { _days = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool daysSpecified
		{
			get { return _days != null; }
			// Acts only when the requested state differs from the current one. With _days null,
			// setting true stores days, which is 0, so a 0 will be written. With _days holding 5,
			// setting false clears it to null and the 5 is lost. Setting true again while 5 is
			// held leaves it untouched.
			set { if (value == (_days == null)) _days = value ? days : (int?)null; }
		}
		/// <summary>
		/// protobuf-net calls this hook by name before writing field 3. Returning false skips the
		/// field, which keeps unassigned values off the wire.
		/// </summary>
		private bool ShouldSerializedays() { return daysSpecified; }
		/// <summary>
		/// Clears through daysSpecified, leaving _days null so the getter falls back to 0.
		/// </summary>
		private void Resetdays() { daysSpecified = false; }
	
		/// <summary>
		/// Holds fields with undeclared tags. Extensible.GetExtensionObject creates it lazily, only
		/// when createIfMissing is true, so messages without unknown fields allocate nothing.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Element type of role_item. Its three optional fields are independent, and any of them may be
	/// absent on a decoded item, in which case the getter yields 0 or false.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LuckRoleItem")]
  public class LuckRoleItem : IExtensible
  {
    
		private int? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int entry_id
		{
			get { return _entry_id ?? default(int); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? entry_id : (int?)null; }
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
			set { if (value == (_num == null)) _num = value ? num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }

		private bool? _buy;
		/// <summary>
		/// Default format writes a bool as a one-byte varint of 0 or 1. An explicit false is still
		/// sent whenever buySpecified is true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool buy
		{
			get { return _buy ?? default(bool); }
			set { _buy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool buySpecified
		{
			get { return _buy != null; }
			set { if (value == (_buy == null)) _buy = value ? buy : (bool?)null; }
		}
		private bool ShouldSerializebuy() { return buySpecified; }
		private void Resetbuy() { buySpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LuckDiamondRequest")]
  public class LuckDiamondRequest : IExtensible
  {
    
		/// <summary>
		/// entry_id is a 32-bit int here. Under TwosComplement a negative value is written as a
		/// ten-byte varint, while small positive ids take one or two bytes.
		/// </summary>
		private int? _entry_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int entry_id
		{
			get { return _entry_id ?? default(int); }
			set { _entry_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool entry_idSpecified
		{
			get { return _entry_id != null; }
			set { if (value == (_entry_id == null)) _entry_id = value ? entry_id : (int?)null; }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LuckDiamondResponse")]
  public class LuckDiamondResponse : IExtensible
  {
    
		private ActivityResult? _result;
		/// <summary>
		/// The enum goes out as its underlying integer in a varint, so ActivityResult numbering
		/// must match the peer's.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActivityResult result
		{
			// An absent result reads as ACTIVITY_SUCCESS rather than a zero value, so a response
			// missing field 1 looks successful. Check resultSpecified to know the peer actually
			// sent it.
			get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
			set { _result = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get { return _result != null; }
			set { if (value == (_result == null)) _result = value ? result : (ActivityResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }

		/// <summary>
		/// Independent of result: a failed result can still arrive with a diamond value, and an
		/// absent diamond reads as 0.
		/// </summary>
		private int? _diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond ?? default(int); }
			set { _diamond = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool diamondSpecified
		{
			get { return _diamond != null; }
			set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
		}
		private bool ShouldSerializediamond() { return diamondSpecified; }
		private void Resetdiamond() { diamondSpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LuckPackageRequest")]
  public class LuckPackageRequest : IExtensible
  {
    
		/// <summary>
		/// Unlike LuckDiamondRequest, entry_id is a long here. For example, 3 still encodes in one
		/// byte, and only larger ids lengthen the varint.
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
			set { if (value == (_entry_id == null)) _entry_id = value ? entry_id : (long?)null; }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LuckPackageResponse")]
  public class LuckPackageResponse : IExtensible
  {
    
		private ActivityResult? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActivityResult result
		{
			// As in LuckDiamondResponse, leaving result unset makes a reader see ACTIVITY_SUCCESS.
			get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
			set { _result = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get { return _result != null; }
			set { if (value == (_result == null)) _result = value ? result : (ActivityResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// Declares no fields. An instance encodes as zero bytes unless unknown fields were captured in
	/// its extension object, and a decoded instance carries nothing but such fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetDailyTotalRechargeGiftRequest")]
  public class GetDailyTotalRechargeGiftRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetDailyTotalRechargeGiftResponse")]
  public class GetDailyTotalRechargeGiftResponse : IExtensible
  {
    
		/// <summary>
		/// start and end are independent optional ints. Nothing here checks that start precedes
		/// end, and either one reads 0 when absent.
		/// </summary>
		private int? _start;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start
		{
			get { return _start ?? default(int); }
			set { _start = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool startSpecified
		{
			get { return _start != null; }
			set { if (value == (_start == null)) _start = value ? start : (int?)null; }
		}
		private bool ShouldSerializestart() { return startSpecified; }
		private void Resetstart() { startSpecified = false; }

		private int? _end;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int end
		{
			get { return _end ?? default(int); }
			set { _end = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool endSpecified
		{
			get { return _end != null; }
			set { if (value == (_end == null)) _end = value ? end : (int?)null; }
		}
		private bool ShouldSerializeend() { return endSpecified; }
		private void Resetend() { endSpecified = false; }

		/// <summary>
		/// Same get-only list pattern as role_item. Decoding appends, so reusing an instance for a
		/// second decode accumulates entries from both.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DailyTotalRechargeItem> _entrys = new global::System.Collections.Generic.List<DailyTotalRechargeItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DailyTotalRechargeItem> entrys
		{
			get { return _entrys; }
		}

		private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
		[global::ProtoBuf.ProtoMember(4, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleBuy> role_buy
		{
			get { return _role_buy; }
		}

		private float? _recharge_rmb;
		/// <summary>
		/// FixedSize writes the float as four bytes whatever its value, unlike the varint fields
		/// above. Whole amounts such as 6.0 are stored exactly, but fractions such as 0.1 are
		/// binary approximations.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recharge_rmb", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float recharge_rmb
		{
			get { return _recharge_rmb ?? default(float); }
			set { _recharge_rmb = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool recharge_rmbSpecified
		{
			get { return _recharge_rmb != null; }
			// Setting recharge_rmbSpecified to true while the field is unset stores 0f, so a zero
			// amount is then sent explicitly.
			set { if (value == (_recharge_rmb == null)) _recharge_rmb = value ? recharge_rmb : (float?)null; }
		}
		private bool ShouldSerializerecharge_rmb() { return recharge_rmbSpecified; }
		private void Resetrecharge_rmb() { recharge_rmbSpecified = false; }
	
		/// <summary>
		/// Like every class here, it exposes the extension only through the explicit IExtensible
		/// implementation, so it is reached by casting to IExtensible.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
}
