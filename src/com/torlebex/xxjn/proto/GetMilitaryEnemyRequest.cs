/*
 * Carries one optional 64-bit integer, target_role_id, as protobuf field 1. When unset it reads as
 * 0 and is not written, and target_role_idSpecified separates that case from an explicit 0.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetMilitaryEnemyRequest")]
	public class GetMilitaryEnemyRequest : global::ProtoBuf.IExtensible
	{
		private long? _target_role_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"target_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long target_role_id
		{
			get { return _target_role_id ?? default(long); }
			set { _target_role_id = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool target_role_idSpecified
		{
			get { return _target_role_id != null; }
			// Setting true on an unset field stores 0 explicitly, and setting false clears it.
			// Repeating the current state is a no-op.
			set { if (value == (_target_role_id == null)) _target_role_id = value ? this.target_role_id : (long?) null; }
		}
		private bool ShouldSerializetarget_role_id() { return target_role_idSpecified; }
		private void Resettarget_role_id() { target_role_idSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
