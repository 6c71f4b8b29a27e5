using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AtkFistRequest")]
  public partial class AtkFistRequest : IExtensible
  {
    public AtkFistRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AtkFistResponse")]
  public partial class AtkFistResponse : IExtensible
  {
    public AtkFistResponse() {}

    private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(RelaxResult.RELAX_SUCCESS)]
    public RelaxResult result { get { return _result; } set { _result = value; } }

    private int _win = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int win { get { return _win; } set { _win = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FistRequest")]
  public partial class FistRequest : IExtensible
  {
    public FistRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FistResponse")]
  public partial class FistResponse : IExtensible
  {
    public FistResponse() {}

    private int _finger = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"finger", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int finger { get { return _finger; } set { _finger = value; } }

    private int _fingerDef = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"fingerDef", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int fingerDef { get { return _fingerDef; } set { _fingerDef = value; } }

    private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
    [ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(RelaxResult.RELAX_SUCCESS)]
    public RelaxResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFistOpenStateRequest")]
  public partial class GetFistOpenStateRequest : IExtensible
  {
    public GetFistOpenStateRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFistOpenStateResponse")]
  public partial class GetFistOpenStateResponse : IExtensible
  {
    public GetFistOpenStateResponse() {}

    private string _interval = "";
    [ProtoMember(1, IsRequired = false, Name=@"interval", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string interval { get { return _interval; } set { _interval = value; } }

    private bool _open = false;
    [ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool open { get { return _open; } set { _open = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MatchFistResponse")]
  public partial class MatchFistResponse : IExtensible
  {
    public MatchFistResponse() {}

    private BattleRole _fister = null;
    [ProtoMember(1, IsRequired = false, Name=@"fister", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BattleRole fister { get { return _fister; } set { _fister = value; } }

    private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(RelaxResult.RELAX_SUCCESS)]
    public RelaxResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
