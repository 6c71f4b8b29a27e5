/*
 * Holds one optional ShipResult at tag 1 in a nullable field. resultSpecified exposes presence,
 * and protobuf-net uses ShouldSerializeresult and Resetresult by name.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"DressShipEquipResponse")]
    public class DressShipEquipResponse : IExtensible
    {
	    private ShipResult? _result;
	    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    	public ShipResult result
        {
        	// With field 1 absent this reads as SHIP_SUCCESS, so only resultSpecified separates
        	// that from an explicit success.
        	get { return _result ?? ShipResult.SHIP_SUCCESS; }
          	set { _result = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
		  	get { return _result != null; }
		    set { if (value == (_result == null)) _result = value ? result : (ShipResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
