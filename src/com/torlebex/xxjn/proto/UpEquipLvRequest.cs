/*
 * Defines a message with two optional fields, a 64-bit id at tag 1 and a 32-bit type at tag 2.
 * Each is stored nullable so that only values actually assigned are written. Unset fields read as
 * 0. The Specified properties and the name-matched ShouldSerialize and Reset methods control
 * presence during serialization.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpEquipLvRequest")]
    public class UpEquipLvRequest : IExtensible
    {
	    private long? _id;
	    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    	public long id
        {
        	get { return _id ?? default(long); }
          	set { _id = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool idSpecified
		{
		  	get { return _id != null; }
		    // For example, after id = 5, setting idSpecified false nulls the field and id then
		    // reads 0. Setting it true again stores 0, not 5.
		    set { if (value == (_id == null)) _id = value ? id : (long?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }
	    private int? _type;
	    [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    	public int type
        {
        	// Unset reads as 0, so typeSpecified is needed to tell an absent type from type 0.
        	get { return _type ?? default(int); }
          	set { _type = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
		  	get { return _type != null; }
		    // Changes the field only when presence would flip. A repeated true or false leaves the
		    // stored value as it is.
		    set { if (value == (_type == null)) _type = value ? type : (int?)null; }
		}
		private bool ShouldSerializetype() { return typeSpecified; }
		private void Resettype() { typeSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
