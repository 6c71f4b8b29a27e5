/*
 * Protobuf-net message holding a repeated list of RoleBuy entries and an optional 32-bit land_days
 * count. The list is created once and has no setter, so callers and the deserializer add to it in
 * place. land_days keeps its presence in a nullable field, which its Specified flag and
 * ShouldSerialize method read.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSevenLandRewardResponse")]
	public class GetSevenLandRewardResponse : global::ProtoBuf.IExtensible
	{
		public GetSevenLandRewardResponse() {}
		
		/// <summary>
		/// Never null; an empty list writes nothing for field 1, and reading into an existing
		/// instance appends to whatever it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
		[global::ProtoBuf.ProtoMember(1, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleBuy> role_buy
		{
			get { return _role_buy; }
		}

		private int? _land_days;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"land_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int land_days
		{
			get { return _land_days ?? default(int); }
			set { _land_days = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool land_daysSpecified
		{
			get { return _land_days != null; }
			set { if (value == (_land_days==null)) _land_days = value ? this.land_days : (int?)null; }
		}
		private bool ShouldSerializeland_days() { return land_daysSpecified; }
		private void Resetland_days() { land_daysSpecified = false; }
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
