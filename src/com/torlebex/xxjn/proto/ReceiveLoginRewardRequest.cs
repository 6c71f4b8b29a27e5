/*
 * Protobuf-net message carrying one optional 32-bit reward_id as field 1, with presence tracked by
 * the nullable backing field so that only a value actually set is written.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveLoginRewardRequest")]
	public class ReceiveLoginRewardRequest : global::ProtoBuf.IExtensible
	{
		public ReceiveLoginRewardRequest() {}
		
		private int? _reward_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_id
		{
			get { return _reward_id ?? default(int); }
			set { _reward_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_idSpecified
		{
			get { return _reward_id != null; }
			// Example: with _reward_id null, setting true stores 0 and marks it present; with
			// _reward_id 7, setting true changes nothing and setting false clears it.
			set { if (value == (_reward_id==null)) _reward_id = value ? this.reward_id : (int?)null; }
		}
		private bool ShouldSerializereward_id() { return reward_idSpecified; }
		private void Resetreward_id() { reward_idSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
