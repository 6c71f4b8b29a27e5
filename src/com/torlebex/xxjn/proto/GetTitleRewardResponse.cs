/*
 * Protobuf message carrying one optional result field, with unknown fields kept in the extension
 * object. A nullable backing field records whether the result was set, and the Specified,
 * ShouldSerialize and Reset members use that to let the serializer skip an unset result.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  /// <summary>
  ///  领取称号奖励回应
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTitleRewardResponse")]
  public class GetTitleRewardResponse : global::ProtoBuf.IExtensible
  {
    private EventResult? _result;

    private global::ProtoBuf.IExtension extensionObject;

    public GetTitleRewardResponse() {}

    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventResult result
    {
      // An unset result reads as EVENT_SUCCESS, so only resultSpecified tells unset apart from an
      // explicit success.
      get { return _result ?? EventResult.EVENT_SUCCESS; }
      set { _result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      set 
      { 
        // This acts only when the requested state differs from the current one: true stores the
        // default, and false clears the field.
        if (value == (_result == null))
        {
          _result = value ? this.result : (EventResult?)null;
        }
      }
    }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }

  }
  
}
