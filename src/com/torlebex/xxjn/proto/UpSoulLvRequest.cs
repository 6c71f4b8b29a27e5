/*
 * Defines a message with three optional fields: 64-bit rsId at tag 1, 64-bit id at tag 2 and
 * 32-bit num at tag 3. Each is kept in a nullable field so that only assigned values are
 * serialized. Reading an unset field returns 0. The Specified properties and the ShouldSerialize
 * and Reset methods, found by name, expose and control presence.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpSoulLvRequest")]
    public class UpSoulLvRequest : IExtensible
    {
	    private long? _rsId;
	    [ProtoMember(1, IsRequired = false, Name = @"rsId", DataFormat = DataFormat.TwosComplement)]
    	public long rsId
        {
        	get { return _rsId ?? default(long); }
          	// Any assignment, even 0, makes rsIdSpecified true and the value will be written.
          	set { _rsId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool rsIdSpecified
		{
		  	get { return _rsId != null; }
		    // true on an unset field stores 0 and marks it present. false on a set field clears
		    // it, and rsId reads 0 again.
		    set { if (value == (_rsId == null)) _rsId = value ? rsId : (long?)null; }
		}
		private bool ShouldSerializersId() { return rsIdSpecified; }
		private void ResetrsId() { rsIdSpecified = false; }
	    private long? _id;
	    [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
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
		    // Flips presence only when it differs from the current state, so setting true on an id
		    // already holding 7 keeps 7.
		    set { if (value == (_id == null)) _id = value ? id : (long?)null; }
		}
		private bool ShouldSerializeid() { return idSpecified; }
		private void Resetid() { idSpecified = false; }
	    private int? _num;
	    [ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
    	public int num
        {
        	// Unset reads as 0, so numSpecified is needed to tell an absent num from an explicit
        	// 0.
        	get { return _num ?? default(int); }
          	set { _num = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool numSpecified
		{
		  	get { return _num != null; }
		    set { if (value == (_num == null)) _num = value ? num : (int?)null; }
		}
		private bool ShouldSerializenum() { return numSpecified; }
		private void Resetnum() { numSpecified = false; }

    
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
