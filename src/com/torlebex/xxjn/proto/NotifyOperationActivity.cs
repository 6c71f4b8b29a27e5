/*
 * Carries one optional boolean, is_open, under protobuf-net tag 1. An unset value reads as false
 * and is not written, so a reader cannot tell unset from false without is_openSpecified.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"NotifyOperationActivity")]
  [global::System.Serializable]
  public class NotifyOperationActivity : global::ProtoBuf.IExtensible
  {
    public NotifyOperationActivity() {}
    
    private bool? _is_open = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_open { get { return _is_open ?? default(bool); } set { _is_open = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_openSpecified { get { return _is_open != null; } set { if (value == (_is_open== null)) _is_open = value ? this.is_open : (bool?)null; } }
    private bool ShouldSerializeis_open() { return is_openSpecified; }
    private void Resetis_open() { is_openSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
