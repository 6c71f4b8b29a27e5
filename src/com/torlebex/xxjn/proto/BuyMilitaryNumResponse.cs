/*
 * Carries one optional MilitaryResult as protobuf field 1, written as its numeric value. An absent
 * field reads back as MilitaryResult.SUCCESS, and resultSpecified tells whether the field was
 * actually sent or assigned.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyMilitaryNumResponse")]
	public class BuyMilitaryNumResponse : global::ProtoBuf.IExtensible
	{
		private MilitaryResult? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MilitaryResult result
		{
			// A response without field 1 cannot be told apart from an explicit SUCCESS unless
			// resultSpecified is checked. Setting resultSpecified to true on an unset field stores
			// SUCCESS.
			get { return _result ?? MilitaryResult.SUCCESS; }
			set { _result = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get { return _result != null; }
			set { if (value == (_result == null)) _result = value ? this.result : (MilitaryResult?) null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
