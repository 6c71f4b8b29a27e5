/*
 * Protobuf-net message with three optional fields: a string and two 32-bit integers. Each field
 * pairs a nullable backing value with a Specified flag, so a field absent from the wire stays null
 * and its getter returns a default instead. The ShouldSerialize methods make the serializer write
 * only fields that were set, and the Reset methods clear them.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetLoginRewardInfoResponse")]
	public class GetLoginRewardInfoResponse : global::ProtoBuf.IExtensible
	{
		public GetLoginRewardInfoResponse() {}
		
		private string _received_ids;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"received_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string received_ids
		{
			// Unset reads as an empty string, so use received_idsSpecified to tell an absent field
			// from one sent empty.
			get { return _received_ids ?? ""; }
			set { _received_ids = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool received_idsSpecified
		{
			get { return _received_ids != null; }
			// Acts only when the flag changes: true on an unset field stores the current getter
			// value, here an empty string, and false drops the value back to null.
			set { if (value == (_received_ids==null)) _received_ids = value ? this.received_ids : null; }
		}
		private bool ShouldSerializereceived_ids() { return received_idsSpecified; }
		private void Resetreceived_ids() { received_idsSpecified = false; }
		
		private int? _state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			// An absent state reads as 0, the same as a state sent as 0.
			get { return _state ?? default(int); }
			set { _state = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stateSpecified
		{
			get { return _state != null; }
			set { if (value == (_state==null)) _state = value ? this.state : (int?)null; }
		}
		private bool ShouldSerializestate() { return stateSpecified; }
		private void Resetstate() { stateSpecified = false; }
		
		private int? _login_day;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int login_day
		{
			get { return _login_day ?? default(int); }
			set { _login_day = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool login_daySpecified
		{
			get { return _login_day != null; }
			set { if (value == (_login_day==null)) _login_day = value ? this.login_day : (int?)null; }
		}
		private bool ShouldSerializelogin_day() { return login_daySpecified; }
		private void Resetlogin_day() { login_daySpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
