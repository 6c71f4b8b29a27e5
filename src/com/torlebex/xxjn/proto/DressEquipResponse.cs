/*
 * Holds one optional SoulResult at tag 1 in a nullable field. resultSpecified exposes presence,
 * and protobuf-net calls ShouldSerializeresult and Resetresult by name to skip or clear it.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"DressEquipResponse")]
    public class DressEquipResponse : IExtensible
    {
	    private SoulResult? _result;
	    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    	public SoulResult result
        {
        	// An absent field reads as SOUL_SUCCESS, so a caller must check resultSpecified to
        	// tell an explicit success from no result.
        	get { return _result ?? SoulResult.SOUL_SUCCESS; }
          	set { _result = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
		  	get { return _result != null; }
		    set { if (value == (_result == null)) _result = value ? result : (SoulResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
