/*
 * Defines a message with six optional fields: a SoulResult at tag 1 and five 32-bit values, crit,
 * oldLv, newLv, cost and errorId, at tags 2 to 6. Each lives in a nullable field. Reading an unset
 * field returns SOUL_SUCCESS or 0, and the Specified properties report whether the value was
 * really present. Each ShouldSerialize method mirrors its Specified property, so only assigned
 * fields are written, and unknown fields are kept through the extension object.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpEquipLvResponse")]
    public class UpEquipLvResponse : IExtensible
    {
	    private SoulResult? _result;
	    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    	public SoulResult result
        {
        	// An absent result reads as SOUL_SUCCESS. A reader must check resultSpecified before
        	// treating the reply as a success.
        	get { return _result ?? SoulResult.SOUL_SUCCESS; }
          	set { _result = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool resultSpecified
		{
		  	get { return _result != null; }
		    // true on an unset result stores SOUL_SUCCESS and marks it present. false on a set
		    // result clears it.
		    set { if (value == (_result == null)) _result = value ? result : (SoulResult?)null; }
		}
		private bool ShouldSerializeresult() { return resultSpecified; }
		private void Resetresult() { resultSpecified = false; }
	    private int? _crit;
	    [ProtoMember(2, IsRequired = false, Name = @"crit", DataFormat = DataFormat.TwosComplement)]
    	public int crit
        {
        	// Unset reads as 0, so critSpecified separates a missing value from an explicit 0.
        	get { return _crit ?? default(int); }
          	set { _crit = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool critSpecified
		{
		  	get { return _crit != null; }
		    set { if (value == (_crit == null)) _crit = value ? crit : (int?)null; }
		}
		private bool ShouldSerializecrit() { return critSpecified; }
		private void Resetcrit() { critSpecified = false; }
	    private int? _oldLv;
	    [ProtoMember(3, IsRequired = false, Name = @"oldLv", DataFormat = DataFormat.TwosComplement)]
    	public int oldLv
        {
        	// oldLv and newLv fall back to 0 independently. For example, a message carrying only
        	// newLv = 3 reads oldLv as 0 with oldLvSpecified false.
        	get { return _oldLv ?? default(int); }
          	set { _oldLv = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool oldLvSpecified
		{
		  	get { return _oldLv != null; }
		    set { if (value == (_oldLv == null)) _oldLv = value ? oldLv : (int?)null; }
		}
		private bool ShouldSerializeoldLv() { return oldLvSpecified; }
		private void ResetoldLv() { oldLvSpecified = false; }
	    private int? _newLv;
	    [ProtoMember(4, IsRequired = false, Name = @"newLv", DataFormat = DataFormat.TwosComplement)]
    	public int newLv
        {
        	get { return _newLv ?? default(int); }
          	set { _newLv = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool newLvSpecified
		{
		  	get { return _newLv != null; }
		    set { if (value == (_newLv == null)) _newLv = value ? newLv : (int?)null; }
		}
		private bool ShouldSerializenewLv() { return newLvSpecified; }
		private void ResetnewLv() { newLvSpecified = false; }
	    private int? _cost;
	    /// <summary>
	    /// TwosComplement writes a plain varint, so a negative int such as -1 is sign-extended and
	    /// takes ten bytes.
	    /// </summary>
	    [ProtoMember(5, IsRequired = false, Name = @"cost", DataFormat = DataFormat.TwosComplement)]
    	public int cost
        {
        	get { return _cost ?? default(int); }
          	set { _cost = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool costSpecified
		{
		  	get { return _cost != null; }
		    // Stores the getter's current value only when turning presence on, so an unset cost
		    // becomes an explicit 0.
		    set { if (value == (_cost == null)) _cost = value ? cost : (int?)null; }
		}
		private bool ShouldSerializecost() { return costSpecified; }
		private void Resetcost() { costSpecified = false; }
	    private int? _errorId;
	    [ProtoMember(6, IsRequired = false, Name = @"errorId", DataFormat = DataFormat.TwosComplement)]
    	public int errorId
        {
        	// Unset reads as 0. errorIdSpecified shows whether the sender included it at all.
        	get { return _errorId ?? default(int); }
          	set { _errorId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool errorIdSpecified
		{
		  	get { return _errorId != null; }
		    // A no-op when value already matches presence, so repeated calls do not reset an
		    // assigned errorId.
		    set { if (value == (_errorId == null)) _errorId = value ? errorId : (int?)null; }
		}
		private bool ShouldSerializeerrorId() { return errorIdSpecified; }
		private void ReseterrorId() { errorIdSpecified = false; }

    
		private IExtension extensionObject;
		/// <summary>
		/// Lets protobuf-net keep fields it does not recognise in extensionObject, creating the
		/// holder only when asked, so they are written back on re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
