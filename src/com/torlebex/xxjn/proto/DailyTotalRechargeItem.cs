/*
 * Holds one protobuf-net message with fourteen optional fields, numbered 1 to 14: thirteen ints
 * and one float. Each field is stored in a nullable backing field, and null means "absent on the
 * wire". A public property reads and writes the value. A matching Specified property reports or
 * toggles presence. ShouldSerialize and Reset methods, found by protobuf-net through their naming
 * pattern, use Specified to decide what gets written. Unknown fields met while reading are kept in
 * a separate extension object, so they can be written out again.
 */
namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// The contract Name is the message name used by protobuf-net. Renaming the C# class leaves the
	/// wire format unchanged as long as this attribute stays.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyTotalRechargeItem")]
	public class DailyTotalRechargeItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor sets nothing, so every backing field starts null, no field is specified,
		/// and a fresh instance serializes to an empty message.
		/// </summary>
		public DailyTotalRechargeItem() {}
		
		/// <summary>
		/// A null value here means field 1 was never set or read. It is the only way to tell
		/// "absent" from an explicit zero, because the getter hides the difference.
		/// </summary>
		private int? _id;
		/// <summary>
		/// Field number 1 is the identity on the wire, and changing it breaks compatibility with
		/// existing data. TwosComplement writes a plain varint, so a negative id takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			// An absent id reads as 0. Callers that must know whether it was sent should check
			// idSpecified instead.
			get { return _id ?? default(int); }
			// Any assignment, including 0, makes the field present and serialized.
			set { _id = value; }
		}
		/// <summary>
		/// XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it from property
		/// grids. It exists only for presence tracking.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
			get { return _id != null; }
			// The guard acts only when the requested state differs from the current one. For
			// example, true on an unset field stores default 0 and makes it present. False on a
			// set field nulls it. True on a field already holding 7 leaves 7 unchanged.
			set { if (value == (_id == null)) _id = value ? this.id : (int?)null; }
		}
		/// <summary>
		/// Returning false here makes protobuf-net skip field 1 when writing, so unset fields never
		/// reach the wire.
		/// </summary>
		private bool ShouldSerializeid() { return idSpecified; }
		/// <summary>
		/// Clearing goes through the Specified setter, which nulls the backing field only if it
		/// currently holds a value.
		/// </summary>
		private void Resetid() { idSpecified = false; }
		
		private float? _rmb_cost;
		/// <summary>
		/// FixedSize writes the float as a fixed four-byte value rather than a varint, whatever its
		/// magnitude.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rmb_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rmb_cost
		{
			// An absent rmb_cost reads as 0f, which cannot be told apart from a sent 0f without
			// rmb_costSpecified.
			get { return _rmb_cost ?? default(float); }
			set { _rmb_cost = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rmb_costSpecified
		{
			get { return _rmb_cost != null; }
			// Turning presence on for an unset field stores 0f and makes it present.
			set { if (value == (_rmb_cost == null)) _rmb_cost = value ? this.rmb_cost : (float?)null; }
		}
		private bool ShouldSerializermb_cost() { return rmb_costSpecified; }
		private void Resetrmb_cost() { rmb_costSpecified = false; }
		
		private int? _gold;
		/// <summary>
		/// Field 3 follows the same nullable and varint pattern as id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int gold
		{
			get { return _gold ?? default(int); }
			set { _gold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goldSpecified
		{
			get { return _gold != null; }
			set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; }
		}
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }
		
		private int? _diamond;
		/// <summary>
		/// Field 4 uses the same pattern. A negative diamond value would also be sent as a ten-byte
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
		}
		private bool ShouldSerializediamond() { return diamondSpecified; }
		private void Resetdiamond() { diamondSpecified = false; }
		
		/// <summary>
		/// Fields 5 to 14 come in pairs: item_N takes the odd numbers and item_num_N the next even
		/// number. Each member of a pair has its own presence flag, so one can be sent without the
		/// other.
		/// </summary>
		private int? _item_1;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_1
		{
			get { return _item_1 ?? default(int); }
			set { _item_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_1Specified
		{
			get { return _item_1 != null; }
			// Setting item_1Specified to true on an unset field stores 0 and marks it present.
			// Setting it to false discards any stored value.
			set { if (value == (_item_1 == null)) _item_1 = value ? this.item_1 : (int?)null; }
		}
		private bool ShouldSerializeitem_1() { return item_1Specified; }
		private void Resetitem_1() { item_1Specified = false; }
		
		private int? _item_num_1;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num_1
		{
			get { return _item_num_1 ?? default(int); }
			set { _item_num_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_num_1Specified
		{
			get { return _item_num_1 != null; }
			set { if (value == (_item_num_1 == null)) _item_num_1 = value ? this.item_num_1 : (int?)null; }
		}
		private bool ShouldSerializeitem_num_1() { return item_num_1Specified; }
		private void Resetitem_num_1() { item_num_1Specified = false; }
		
		private int? _item_2;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_2
		{
			get { return _item_2 ?? default(int); }
			set { _item_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_2Specified
		{
			get { return _item_2 != null; }
			set { if (value == (_item_2 == null)) _item_2 = value ? this.item_2 : (int?)null; }
		}
		private bool ShouldSerializeitem_2() { return item_2Specified; }
		private void Resetitem_2() { item_2Specified = false; }
		
		private int? _item_num_2;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num_2
		{
			get { return _item_num_2 ?? default(int); }
			set { _item_num_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_num_2Specified
		{
			get { return _item_num_2 != null; }
			set { if (value == (_item_num_2 == null)) _item_num_2 = value ? this.item_num_2 : (int?)null; }
		}
		private bool ShouldSerializeitem_num_2() { return item_num_2Specified; }
		private void Resetitem_num_2() { item_num_2Specified = false; }
		
		private int? _item_3;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_3
		{
			get { return _item_3 ?? default(int); }
			set { _item_3 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_3Specified
		{
			get { return _item_3 != null; }
			set { if (value == (_item_3 == null)) _item_3 = value ? this.item_3 : (int?)null; }
		}
		private bool ShouldSerializeitem_3() { return item_3Specified; }
		private void Resetitem_3() { item_3Specified = false; }
		
		private int? _item_num_3;
		/// <summary>
		/// Field 10 belongs to the third pair, and its presence is tracked apart from item_3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num_3
		{
			get { return _item_num_3 ?? default(int); }
			set { _item_num_3 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_num_3Specified
		{
			get { return _item_num_3 != null; }
			set { if (value == (_item_num_3 == null)) _item_num_3 = value ? this.item_num_3 : (int?)null; }
		}
		private bool ShouldSerializeitem_num_3() { return item_num_3Specified; }
		private void Resetitem_num_3() { item_num_3Specified = false; }
		
		private int? _item_4;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_4
		{
			get { return _item_4 ?? default(int); }
			set { _item_4 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_4Specified
		{
			get { return _item_4 != null; }
			set { if (value == (_item_4 == null)) _item_4 = value ? this.item_4 : (int?)null; }
		}
		private bool ShouldSerializeitem_4() { return item_4Specified; }
		private void Resetitem_4() { item_4Specified = false; }
		
		private int? _item_num_4;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num_4
		{
			get { return _item_num_4 ?? default(int); }
			set { _item_num_4 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_num_4Specified
		{
			get { return _item_num_4 != null; }
			set { if (value == (_item_num_4 == null)) _item_num_4 = value ? this.item_num_4 : (int?)null; }
		}
		private bool ShouldSerializeitem_num_4() { return item_num_4Specified; }
		private void Resetitem_num_4() { item_num_4Specified = false; }
		
		private int? _item_5;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"item_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_5
		{
			get { return _item_5 ?? default(int); }
			set { _item_5 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_5Specified
		{
			get { return _item_5 != null; }
			set { if (value == (_item_5 == null)) _item_5 = value ? this.item_5 : (int?)null; }
		}
		private bool ShouldSerializeitem_5() { return item_5Specified; }
		private void Resetitem_5() { item_5Specified = false; }
		
		/// <summary>
		/// Field 14 is the last numbered member. A new field needs a number that is not yet used.
		/// </summary>
		private int? _item_num_5;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"item_num_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_num_5
		{
			get { return _item_num_5 ?? default(int); }
			set { _item_num_5 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_num_5Specified
		{
			get { return _item_num_5 != null; }
			// The same state-change guard applies here: a repeated false or true is a no-op.
			set { if (value == (_item_num_5 == null)) _item_num_5 = value ? this.item_num_5 : (int?)null; }
		}
		private bool ShouldSerializeitem_num_5() { return item_num_5Specified; }
		private void Resetitem_num_5() { item_num_5Specified = false; }
		
		/// <summary>
		/// Starts null. It is filled only when protobuf-net meets field numbers this class does not
		/// declare, or when an extension object is requested with creation allowed.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so this method is reached only through the IExtensible
		/// interface. Passing false lets it return null when nothing has been stored, without
		/// creating an object.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
