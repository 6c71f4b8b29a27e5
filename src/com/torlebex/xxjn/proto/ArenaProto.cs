using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ActArenaUnit")]
  public partial class ActArenaUnit : IExtensible
  {
    public ActArenaUnit() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private float _rate = default(float);
    [ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float rate { get { return _rate; } set { _rate = value; } }

    private int _start = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ArenaUnit")]
  public partial class ArenaUnit : IExtensible
  {
    public ArenaUnit() {}

    private long _avatarId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _battlePower = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battlePower { get { return _battlePower; } set { _battlePower = value; } }

    private int _headframe = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headframe { get { return _headframe; } set { _headframe = value; } }

    private long _id = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _rankNo = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rankNo { get { return _rankNo; } set { _rankNo = value; } }

    private int _shipId = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int shipId { get { return _shipId; } set { _shipId = value; } }

    private int _ship_level = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"ship_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ship_level { get { return _ship_level; } set { _ship_level = value; } }

    private int _title = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int title { get { return _title; } set { _title = value; } }

    private readonly List<MatrixUnit> _unit = new List<MatrixUnit>();
    [ProtoMember(11, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<MatrixUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AtkArenaRequest")]
  public partial class AtkArenaRequest : IExtensible
  {
    public AtkArenaRequest() {}

    private int _defRank = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"defRank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int defRank { get { return _defRank; } set { _defRank = value; } }

    private int _forceAtk = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"forceAtk", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int forceAtk { get { return _forceAtk; } set { _forceAtk = value; } }

    private long _id = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private string _matrix = "";
    [ProtoMember(4, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string matrix { get { return _matrix; } set { _matrix = value; } }

    private long _rsId = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rsId { get { return _rsId; } set { _rsId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AtkArenaResponse")]
  public partial class AtkArenaResponse : IExtensible
  {
    public AtkArenaResponse() {}

    private Battle _battle = null;
    [ProtoMember(1, IsRequired = false, Name=@"battle", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Battle battle { get { return _battle; } set { _battle = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyArenaAtkNumRequest")]
  public partial class BuyArenaAtkNumRequest : IExtensible
  {
    public BuyArenaAtkNumRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ClearArenaAtkCdRequest")]
  public partial class ClearArenaAtkCdRequest : IExtensible
  {
    public ClearArenaAtkCdRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActArenaRequest")]
  public partial class GetActArenaRequest : IExtensible
  {
    public GetActArenaRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActArenaResponse")]
  public partial class GetActArenaResponse : IExtensible
  {
    public GetActArenaResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private readonly List<ActArenaUnit> _unit = new List<ActArenaUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ActArenaUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetArenaEnemyRequest")]
  public partial class GetArenaEnemyRequest : IExtensible
  {
    public GetArenaEnemyRequest() {}

    private int _defRank = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"defRank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int defRank { get { return _defRank; } set { _defRank = value; } }

    private long _id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetArenaEnemyResponse")]
  public partial class GetArenaEnemyResponse : IExtensible
  {
    public GetArenaEnemyResponse() {}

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

  [Serializable, ProtoContract(Name=@"GetTopnRequest")]
  public partial class GetTopnRequest : IExtensible
  {
    public GetTopnRequest() {}

    private string _type = "";
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTopnResponse")]
  public partial class GetTopnResponse : IExtensible
  {
    public GetTopnResponse() {}

    private int _next_refresh_time = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"next_refresh_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int next_refresh_time { get { return _next_refresh_time; } set { _next_refresh_time = value; } }

    private readonly List<TopnUnit> _unit = new List<TopnUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<TopnUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SaveDefMatrixRequest")]
  public partial class SaveDefMatrixRequest : IExtensible
  {
    public SaveDefMatrixRequest() {}

    private string _matrix = "";
    [ProtoMember(1, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string matrix { get { return _matrix; } set { _matrix = value; } }

    private long _rsId = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rsId { get { return _rsId; } set { _rsId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TopnUnit")]
  public partial class TopnUnit : IExtensible
  {
    public TopnUnit() {}

    private long _avatarId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _battlePower = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battlePower { get { return _battlePower; } set { _battlePower = value; } }

    private int _headframe = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headframe { get { return _headframe; } set { _headframe = value; } }

    private int _level = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _num = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private int _rankNo = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rankNo { get { return _rankNo; } set { _rankNo = value; } }

    private int _shipId = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int shipId { get { return _shipId; } set { _shipId = value; } }

    private int _ship_level = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"ship_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ship_level { get { return _ship_level; } set { _ship_level = value; } }

    private readonly List<MatrixUnit> _unit = new List<MatrixUnit>();
    [ProtoMember(10, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<MatrixUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
