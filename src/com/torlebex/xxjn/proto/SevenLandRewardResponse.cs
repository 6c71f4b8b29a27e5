/*
 * Protobuf-net message with one optional ActivityResult as field 1. The nullable _result tells an
 * omitted result apart from one that was sent, and only a present result is serialized.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SevenLandRewardResponse")]
	public class SevenLandRewardResponse : global::ProtoBuf.IExtensible
	{
		public SevenLandRewardResponse() {}
		
		private ActivityResult? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ActivityResult result
		{
			// Missing results read as ACTIVITY_SUCCESS; setting resultSpecified to true on an
			// unset field stores that success value explicitly.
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
