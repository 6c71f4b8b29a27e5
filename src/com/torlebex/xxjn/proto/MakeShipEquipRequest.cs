/*
 * Defines a message with one optional 32-bit equipId at tag 1, held in a nullable field so that an
 * unset value is not written. protobuf-net calls ShouldSerializeequipId and ResetequipId by name.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"MakeShipEquipRequest")]
    public class MakeShipEquipRequest : IExtensible
    {
	    private int? _equipId;
	    [ProtoMember(1, IsRequired = false, Name = @"equipId", DataFormat = DataFormat.TwosComplement)]
    	public int equipId
        {
        	// Unset reads as 0, which is also a value that can be sent explicitly.
        	get { return _equipId ?? default(int); }
          	set { _equipId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool equipIdSpecified
		{
		  	get { return _equipId != null; }
		    // true on an unset field stores 0 and marks it present. false on a set field clears
		    // it.
		    set { if (value == (_equipId == null)) _equipId = value ? equipId : (int?)null; }
		}
		private bool ShouldSerializeequipId() { return equipIdSpecified; }
		private void ResetequipId() { equipIdSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
