/*
 * Protobuf-net message returning one optional 32-bit reward_id as field 1. The nullable backing
 * field records whether the value came over the wire, and ShouldSerializereward_id writes it only
 * then.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveLoginRewardResponse")]
	public class ReceiveLoginRewardResponse : global::ProtoBuf.IExtensible
	{
		public ReceiveLoginRewardResponse() {}
		
		private int? _reward_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int reward_id
		{
			// A missing reward_id reads as 0, which only reward_idSpecified tells apart from a
			// sent 0, so check that flag before using the id.
			get { return _reward_id ?? default(int); }
			set { _reward_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool reward_idSpecified
		{
			get { return _reward_id != null; }
			set { if (value == (_reward_id==null)) _reward_id = value ? this.reward_id : (int?)null; }
		}
		private bool ShouldSerializereward_id() { return reward_idSpecified; }
		private void Resetreward_id() { reward_idSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
