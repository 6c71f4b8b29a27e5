/*
 * Declares two protobuf-net message contracts: a request with no fields and a response with eleven
 * optional integers and one optional string. Each optional value sits in a nullable backing field,
 * so "absent" differs from zero or empty. The public property, its Specified flag and the
 * ShouldSerialize and Reset methods all read or write that one backing field, and protobuf-net
 * uses them to skip absent fields when writing. Both classes also keep an extension object, so
 * fields read from the wire that match no member are kept rather than lost.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Request contract with no members, so it serializes to an empty message apart from any
	/// retained extension data.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"FacebookGiftRequest")]
	public class FacebookGiftRequest : global::ProtoBuf.IExtensible
	{
		public FacebookGiftRequest() {}
		
		/// <summary>
		/// Starts as null and is created lazily by Extensible.GetExtensionObject only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so callers reach it only through an IExtensible
		/// reference; protobuf-net calls it to store and replay unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Response contract whose member numbers 1 to 12 are the wire tags; renumbering any of them
	/// breaks compatibility with data encoded by the other side.
	/// </summary>
	[Serializable, global::ProtoBuf.ProtoContract(Name=@"FacebookGiftResponse")]
	public class FacebookGiftResponse : global::ProtoBuf.IExtensible
	{
		public FacebookGiftResponse() {}
		
		/// <summary>
		/// Null means the field was neither set nor read from the wire.
		/// </summary>
		private int? _reward_id;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_id
		{
			// Returns 0 when absent, so this getter cannot tell an absent field from a real zero;
			// check reward_idSpecified for that.
			get { return _reward_id ?? default(int); }
			// Any assignment marks the field present, including assigning 0, so 0 is then written
			// to the wire.
			set { _reward_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_idSpecified
		{
			get { return _reward_id != null; }
			// Acts only when the flag actually changes. Setting true on an absent field stores
			// this.reward_id, which is 0, so the field becomes present with 0. Setting false on a
			// present field stores null. Setting true on a present field changes nothing and keeps
			// its value.
			set { if (value == (_reward_id == null)) _reward_id = value ? this.reward_id : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset methods by naming convention, so they count
		/// as used even though nothing here calls them.
		/// </summary>
		private bool ShouldSerializereward_id() { return reward_idSpecified; }
		/// <summary>
		/// Clears the field back to absent through the Specified setter rather than to 0.
		/// </summary>
		private void Resetreward_id() { reward_idSpecified = false; }
		
		private int? _gold;
		/// <summary>
		/// Same nullable pattern as reward_id, under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Each item id and its count are separate optional fields; nothing here requires item_1
		/// and item_num_1 to be set together.
		/// </summary>
		private int? _item_1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_item_1 == null)) _item_1 = value ? this.item_1 : (int?)null; }
		}
		private bool ShouldSerializeitem_1() { return item_1Specified; }
		private void Resetitem_1() { item_1Specified = false; }
		
		private int? _item_num_1;
		/// <summary>
		/// A count can be present while its matching item id is absent, and the getter then reports
		/// 0 for the id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		
		/// <summary>
		/// Equip fields use the same layout as the item fields, under tags 8 to 11.
		/// </summary>
		private int? _equip_1;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"equip_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equip_1
		{
			get { return _equip_1 ?? default(int); }
			set { _equip_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool equip_1Specified
		{
			get { return _equip_1 != null; }
			set { if (value == (_equip_1 == null)) _equip_1 = value ? this.equip_1 : (int?)null; }
		}
		private bool ShouldSerializeequip_1() { return equip_1Specified; }
		private void Resetequip_1() { equip_1Specified = false; }
		
		private int? _equip_num_1;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"equip_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equip_num_1
		{
			get { return _equip_num_1 ?? default(int); }
			set { _equip_num_1 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool equip_num_1Specified
		{
			get { return _equip_num_1 != null; }
			set { if (value == (_equip_num_1 == null)) _equip_num_1 = value ? this.equip_num_1 : (int?)null; }
		}
		private bool ShouldSerializeequip_num_1() { return equip_num_1Specified; }
		private void Resetequip_num_1() { equip_num_1Specified = false; }
		
		private int? _equip_2;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"equip_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equip_2
		{
			get { return _equip_2 ?? default(int); }
			set { _equip_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool equip_2Specified
		{
			get { return _equip_2 != null; }
			set { if (value == (_equip_2 == null)) _equip_2 = value ? this.equip_2 : (int?)null; }
		}
		private bool ShouldSerializeequip_2() { return equip_2Specified; }
		private void Resetequip_2() { equip_2Specified = false; }
		
		private int? _equip_num_2;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"equip_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int equip_num_2
		{
			get { return _equip_num_2 ?? default(int); }
			set { _equip_num_2 = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool equip_num_2Specified
		{
			get { return _equip_num_2 != null; }
			set { if (value == (_equip_num_2 == null)) _equip_num_2 = value ? this.equip_num_2 : (int?)null; }
		}
		private bool ShouldSerializeequip_num_2() { return equip_num_2Specified; }
		private void Resetequip_num_2() { equip_num_2Specified = false; }
		
		private string _facebook_url;
		/// <summary>
		/// DataFormat.Default encodes the string as length-prefixed UTF-8.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"facebook_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string facebook_url
		{
			// Returns "" when absent, so an empty string read from here may mean the field was
			// never set.
			get { return _facebook_url ?? ""; }
			// Unlike the int setters, assigning null here makes the field absent again, and
			// facebook_urlSpecified then reads false.
			set { _facebook_url = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool facebook_urlSpecified
		{
			get { return _facebook_url != null; }
			// Setting the flag to true on an absent field stores "", so an empty string is then
			// written under tag 12.
			set { if (value == (_facebook_url == null)) _facebook_url = value ? this.facebook_url : (string)null; }
		}
		private bool ShouldSerializefacebook_url() { return facebook_urlSpecified; }
		private void Resetfacebook_url() { facebook_urlSpecified = false; }
		
		/// <summary>
		/// Each instance holds its own extension object, separate from the request's.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
