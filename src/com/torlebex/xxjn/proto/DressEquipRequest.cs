/*
 * Defines a message with two optional 64-bit ids, equipDbId at tag 1 and soulDbId at tag 2. Each
 * is held in a nullable field that records whether it was set. Reading an unset id yields 0, and
 * the Specified properties and the name-matched ShouldSerialize and Reset methods decide whether
 * it is written.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"DressEquipRequest")]
    public class DressEquipRequest : IExtensible
    {
	    private long? _equipDbId;
	    /// <summary>
	    /// TwosComplement writes a plain varint with no zigzag step, so a negative id takes ten
	    /// bytes.
	    /// </summary>
	    [ProtoMember(1, IsRequired = false, Name = @"equipDbId", DataFormat = DataFormat.TwosComplement)]
    	public long equipDbId
        {
        	get { return _equipDbId ?? default(long); }
          	set { _equipDbId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool equipDbIdSpecified
		{
		  	get { return _equipDbId != null; }
		    // Setting true while unset stores 0 and marks the field present. Setting false while
		    // set clears it, after which equipDbId reads 0 again.
		    set { if (value == (_equipDbId == null)) _equipDbId = value ? equipDbId : (long?)null; }
		}
		private bool ShouldSerializeequipDbId() { return equipDbIdSpecified; }
		private void ResetequipDbId() { equipDbIdSpecified = false; }
	    private long? _soulDbId;
	    [ProtoMember(2, IsRequired = false, Name = @"soulDbId", DataFormat = DataFormat.TwosComplement)]
    	public long soulDbId
        {
        	get { return _soulDbId ?? default(long); }
          	set { _soulDbId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool soulDbIdSpecified
		{
		  	get { return _soulDbId != null; }
		    set { if (value == (_soulDbId == null)) _soulDbId = value ? soulDbId : (long?)null; }
		}
		private bool ShouldSerializesoulDbId() { return soulDbIdSpecified; }
		private void ResetsoulDbId() { soulDbIdSpecified = false; }

    
		private IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net a place to keep fields it does not recognise, creating it on demand.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
