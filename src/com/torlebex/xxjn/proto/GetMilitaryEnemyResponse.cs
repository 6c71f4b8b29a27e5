/*
 * Carries a reply with an optional BattleRole and an optional MilitaryResult, which protobuf-net
 * reads and writes under tags 1 and 2. An unset result reads as MilitaryResult.SUCCESS but is left
 * off the wire, so resultSpecified, not the value, tells whether the sender set it.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"GetMilitaryEnemyResponse")]
  [global::System.Serializable]
  public class GetMilitaryEnemyResponse : global::ProtoBuf.IExtensible
  {
    public GetMilitaryEnemyResponse() {}
    
    private BattleRole _defer = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleRole defer
    {
      get { return _defer; }
      set { _defer = value; }
    }
    private MilitaryResult? _result = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MilitaryResult result { get { return _result ?? MilitaryResult.SUCCESS; } set { _result = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified { get { return _result != null; } set { if (value == (_result== null)) _result = value ? this.result : (MilitaryResult?)null; } }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
