/*
 * Protobuf-net message with one optional field, an ActivityResult enum written as a varint.
 * Presence lives in the nullable _result, which resultSpecified reports and ShouldSerializeresult
 * uses to skip an unset field.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelRewardResponse")]
	public class LevelRewardResponse : global::ProtoBuf.IExtensible
	{
		public LevelRewardResponse() {}
		
		private ActivityResult? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActivityResult result
		{
			// An absent result reads as ACTIVITY_SUCCESS, so check resultSpecified to tell a
			// missing field from an explicit success.
			get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
			set { _result = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
			get { return _result != null; }
			set { if (value == (_result==null)) _result = value ? this.result : (ActivityResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
