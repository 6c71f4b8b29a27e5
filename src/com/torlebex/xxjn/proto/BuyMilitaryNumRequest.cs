/*
 * Holds one optional int, item_id, as protobuf field 1, in a nullable backing field. An unset
 * field is not written and reads back as 0, and item_idSpecified tells that case apart from an
 * explicit 0. Fields whose tags this class does not declare are kept in a per-instance extension
 * store.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyMilitaryNumRequest")]
	public class BuyMilitaryNumRequest : global::ProtoBuf.IExtensible
	{
		private int? _item_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_id
		{
			get { return _item_id ?? default(int); }
			set { _item_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool item_idSpecified
		{
			get { return _item_id != null; }
			// Acts only when the requested presence differs from the current one. Setting true on
			// an unset field stores 0 explicitly, and setting false clears it to null.
			set { if (value == (_item_id == null)) _item_id = value ? this.item_id : (int?) null; }
		}
		private bool ShouldSerializeitem_id() { return item_idSpecified; }
		private void Resetitem_id() { item_idSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
