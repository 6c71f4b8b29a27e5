/*
 * Protobuf-net message with one optional 64-bit entry_id as field 1, stored in a nullable long so
 * that an unset id is omitted on write and reads back as 0.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SevenLandRewardRequest")]
	public class SevenLandRewardRequest : global::ProtoBuf.IExtensible
	{
		public SevenLandRewardRequest() {}
		
		private long? _entry_id;
		/// <summary>
		/// TwosComplement encodes the long as a plain varint: small positive ids take few bytes,
		/// while any negative id takes ten.
		/// </summary>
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
			set { if (value == (_entry_id==null)) _entry_id = value ? this.entry_id : (long?)null; }
		}
		private bool ShouldSerializeentry_id() { return entry_idSpecified; }
		private void Resetentry_id() { entry_idSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
