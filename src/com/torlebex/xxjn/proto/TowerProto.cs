using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AtkTowerRequest")]
  public partial class AtkTowerRequest : IExtensible
  {
    public AtkTowerRequest() {}

    private long _cheerRid = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"cheerRid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long cheerRid { get { return _cheerRid; } set { _cheerRid = value; } }

    private string _matrix = "";
    [ProtoMember(2, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string matrix { get { return _matrix; } set { _matrix = value; } }

    private long _rsId = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rsId { get { return _rsId; } set { _rsId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AtkTowerResponse")]
  public partial class AtkTowerResponse : IExtensible
  {
    public AtkTowerResponse() {}

    private Battle _battle = null;
    [ProtoMember(1, IsRequired = false, Name=@"battle", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Battle battle { get { return _battle; } set { _battle = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTowerEnemyRequest")]
  public partial class GetTowerEnemyRequest : IExtensible
  {
    public GetTowerEnemyRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTowerEnemyResponse")]
  public partial class GetTowerEnemyResponse : IExtensible
  {
    public GetTowerEnemyResponse() {}

    private BattleRole _defer = null;
    [ProtoMember(1, IsRequired = false, Name=@"defer", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public BattleRole defer { get { return _defer; } set { _defer = value; } }

    private int _result = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTowerMainRequest")]
  public partial class GetTowerMainRequest : IExtensible
  {
    public GetTowerMainRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTowerMainResponse")]
  public partial class GetTowerMainResponse : IExtensible
  {
    public GetTowerMainResponse() {}

    private string _battled = "";
    [ProtoMember(1, IsRequired = false, Name=@"battled", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string battled { get { return _battled; } set { _battled = value; } }

    private int _canCodifyDifficulty = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"canCodifyDifficulty", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int canCodifyDifficulty { get { return _canCodifyDifficulty; } set { _canCodifyDifficulty = value; } }

    private int _cheerNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"cheerNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cheerNum { get { return _cheerNum; } set { _cheerNum = value; } }

    private int _difficulty = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int difficulty { get { return _difficulty; } set { _difficulty = value; } }

    private string _downPropertyValue = "";
    [ProtoMember(5, IsRequired = false, Name=@"downPropertyValue", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string downPropertyValue { get { return _downPropertyValue; } set { _downPropertyValue = value; } }

    private string _enemyBattled = "";
    [ProtoMember(6, IsRequired = false, Name=@"enemyBattled", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string enemyBattled { get { return _enemyBattled; } set { _enemyBattled = value; } }

    private int _passed = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"passed", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int passed { get { return _passed; } set { _passed = value; } }

    private int _towerId = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"towerId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int towerId { get { return _towerId; } set { _towerId = value; } }

    private int _towerResetNum = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"towerResetNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int towerResetNum { get { return _towerResetNum; } set { _towerResetNum = value; } }

    private string _treasureEvent = "";
    [ProtoMember(10, IsRequired = false, Name=@"treasureEvent", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string treasureEvent { get { return _treasureEvent; } set { _treasureEvent = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecTowerRewardRequest")]
  public partial class RecTowerRewardRequest : IExtensible
  {
    public RecTowerRewardRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
