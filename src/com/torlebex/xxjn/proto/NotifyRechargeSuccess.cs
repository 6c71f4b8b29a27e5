/*
 * Carries one optional string, order_id, under protobuf-net tag 1. An unset id reads as an empty
 * string and is left out of the output.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"NotifyRechargeSuccess")]
  [global::System.Serializable]
  public class NotifyRechargeSuccess : global::ProtoBuf.IExtensible
  {
    public NotifyRechargeSuccess() {}
    
    private string _order_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_id
    {
      get { return _order_id ?? string.Empty; }
      set { _order_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool order_idSpecified { get { return _order_id != null; } set { if (value == (_order_id== null)) _order_id = value ? this.order_id : (string)null; } }
    private bool ShouldSerializeorder_id() { return order_idSpecified; }
    private void Resetorder_id() { order_idSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to keep fields it does not recognise. The extension object is
    /// created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
