/*
 * Defines an optional-field protobuf-net message with matrix at tag 1, rsId at tag 2 and cheerRid
 * at tag 3. Each value lives in a nullable backing field, so an unset field can be told apart from
 * one holding an empty string or 0. The public property falls back to that default when reading.
 * The matching Specified property reports or changes presence. The serializer finds
 * ShouldSerialize and Reset by name to decide what to write. Fields it does not recognise while
 * reading are kept through the extension object.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"CheckMatrixRequest")]
    public class CheckMatrixRequest : IExtensible
    {
	    private string _matrix;
	    [ProtoMember(1, IsRequired = false, Name = @"matrix", DataFormat = DataFormat.Default)]
    	public string matrix
        {
        	// Unset reads as an empty string, so only matrixSpecified shows whether the sender
        	// supplied it.
        	get { return _matrix ?? string.Empty; }
          	set { _matrix = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool matrixSpecified
		{
		  	get { return _matrix != null; }
		    // Acts only when presence would change. For example, true on a fresh instance stores
		    // the getter's empty string, which will then be written, while false on a set field
		    // nulls it.
		    set { if (value == (_matrix == null)) _matrix = value ? matrix : (string)null; }
		}
		private bool ShouldSerializematrix() { return matrixSpecified; }
		private void Resetmatrix() { matrixSpecified = false; }
	    private long? _rsId;
	    [ProtoMember(2, IsRequired = false, Name = @"rsId", DataFormat = DataFormat.TwosComplement)]
    	public long rsId
        {
        	get { return _rsId ?? default(long); }
          	// Any assignment, even 0, makes rsIdSpecified true, so the value is serialized.
          	set { _rsId = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool rsIdSpecified
		{
		  	get { return _rsId != null; }
		    set { if (value == (_rsId == null)) _rsId = value ? rsId : (long?)null; }
		}
		private bool ShouldSerializersId() { return rsIdSpecified; }
		private void ResetrsId() { rsIdSpecified = false; }
	    private long? _cheerRid;
	    [ProtoMember(3, IsRequired = false, Name = @"cheerRid", DataFormat = DataFormat.TwosComplement)]
    	public long cheerRid
        {
        	get { return _cheerRid ?? default(long); }
          	set { _cheerRid = value; }
        }
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool cheerRidSpecified
		{
		  	get { return _cheerRid != null; }
		    set { if (value == (_cheerRid == null)) _cheerRid = value ? cheerRid : (long?)null; }
		}
		private bool ShouldSerializecheerRid() { return cheerRidSpecified; }
		private void ResetcheerRid() { cheerRidSpecified = false; }

    
		private IExtension extensionObject;
		/// <summary>
		/// Hands protobuf-net a holder for unknown fields, created only when createIfMissing is
		/// true, so they survive a read and re-write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

    }
}
