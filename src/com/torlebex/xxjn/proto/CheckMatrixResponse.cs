/*
 * Holds one optional SoulResult at tag 1 in a nullable field. Presence can be checked through
 * resultSpecified, and protobuf-net calls ShouldSerializeresult and Resetresult by name.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"CheckMatrixResponse")]
    public class CheckMatrixResponse : IExtensible
    {
	    private SoulResult? _result;
	    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    	public SoulResult result
        {
        	// A message without field 1 reads as SOUL_SUCCESS, so only resultSpecified separates
        	// an explicit success from an absent result.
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
