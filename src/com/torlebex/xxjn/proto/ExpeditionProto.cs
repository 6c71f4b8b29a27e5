using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CancelExpeditionRequest")]
  public partial class CancelExpeditionRequest : IExtensible
  {
    public CancelExpeditionRequest() {}

    private long _expeditionDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long expeditionDbId { get { return _expeditionDbId; } set { _expeditionDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CompleteExpeditionRequest")]
  public partial class CompleteExpeditionRequest : IExtensible
  {
    public CompleteExpeditionRequest() {}

    private long _expeditionDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long expeditionDbId { get { return _expeditionDbId; } set { _expeditionDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CompleteExpeditionResponse")]
  public partial class CompleteExpeditionResponse : IExtensible
  {
    public CompleteExpeditionResponse() {}

    private CommonReward _reward = null;
    [ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CommonReward reward { get { return _reward; } set { _reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"StartExpeditionRequest")]
  public partial class StartExpeditionRequest : IExtensible
  {
    public StartExpeditionRequest() {}

    private int _expeditionId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"expeditionId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int expeditionId { get { return _expeditionId; } set { _expeditionId = value; } }

    private long _shipDbId = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"shipDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long shipDbId { get { return _shipDbId; } set { _shipDbId = value; } }

    private long _soulDbId1 = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"soulDbId1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId1 { get { return _soulDbId1; } set { _soulDbId1 = value; } }

    private long _soulDbId2 = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"soulDbId2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId2 { get { return _soulDbId2; } set { _soulDbId2 = value; } }

    private long _soulDbId3 = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"soulDbId3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId3 { get { return _soulDbId3; } set { _soulDbId3 = value; } }

    private long _soulDbId4 = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"soulDbId4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId4 { get { return _soulDbId4; } set { _soulDbId4 = value; } }

    private long _soulDbId5 = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"soulDbId5", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId5 { get { return _soulDbId5; } set { _soulDbId5 = value; } }

    private long _soulDbId6 = default(long);
    [ProtoMember(8, IsRequired = false, Name=@"soulDbId6", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId6 { get { return _soulDbId6; } set { _soulDbId6 = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
