/*
 * Wraps a notification: an optional NotifyType under tag 1 and an optional text message under tag
 * 2, both handled by protobuf-net. Unset fields read as NOTIFY_COMMON and an empty string but are
 * not serialized. The Specified flags report whether each field is present.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"NotifyMessage")]
  [global::System.Serializable]
  public class NotifyMessage : global::ProtoBuf.IExtensible
  {
    public NotifyMessage() {}
    
    private NotifyType? _type = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NotifyType type { get { return _type ?? NotifyType.NOTIFY_COMMON; } set { _type = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified { get { return _type != null; } set { if (value == (_type== null)) _type = value ? this.type : (NotifyType?)null; } }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    private string _message = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message ?? string.Empty; }
      set { _message = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageSpecified { get { return _message != null; } set { if (value == (_message== null)) _message = value ? this.message : (string)null; } }
    private bool ShouldSerializemessage() { return messageSpecified; }
    private void Resetmessage() { messageSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
