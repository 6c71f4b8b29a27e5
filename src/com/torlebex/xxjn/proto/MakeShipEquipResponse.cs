/*
 * Defines a message with one optional 64-bit equipDbId at tag 1, stored nullable so presence is
 * tracked. protobuf-net calls ShouldSerializeequipDbId and ResetequipDbId by name to write or
 * clear it.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"MakeShipEquipResponse")]
    public class MakeShipEquipResponse : IExtensible
    {
	    private long? _equipDbId;
	    [ProtoMember(1, IsRequired = false, Name = @"equipDbId", DataFormat = DataFormat.TwosComplement)]
    	public long equipDbId
        {
        	// Unset reads as 0, so equipDbIdSpecified is the only way to tell an absent id from an
        	// explicit 0.
        	get { return _equipDbId ?? default(long); }
          	set { _equipDbId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool equipDbIdSpecified
		{
		  	get { return _equipDbId != null; }
		    set { if (value == (_equipDbId == null)) _equipDbId = value ? equipDbId : (long?)null; }
		}
		private bool ShouldSerializeequipDbId() { return equipDbIdSpecified; }
		private void ResetequipDbId() { equipDbIdSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
