using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BattleExp")]
  public partial class BattleExp : IExtensible
  {
    public BattleExp() {}

    private int _addExp = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"addExp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int addExp { get { return _addExp; } set { _addExp = value; } }

    private int _avatarId = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _exp = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int exp { get { return _exp; } set { _exp = value; } }

    private int _expMax = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"expMax", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int expMax { get { return _expMax; } set { _expMax = value; } }

    private int _level = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private int _oldExp = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"oldExp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int oldExp { get { return _oldExp; } set { _oldExp = value; } }

    private int _oldExpMax = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"oldExpMax", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int oldExpMax { get { return _oldExpMax; } set { _oldExpMax = value; } }

    private int _oldLevel = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"oldLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int oldLevel { get { return _oldLevel; } set { _oldLevel = value; } }

    private int _quality = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private int _type = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BattleRole")]
  public partial class BattleRole : IExtensible
  {
    public BattleRole() {}

    private int _battle_power = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private long _id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private string _name = "";
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private ShipUnit _ship = null;
    [ProtoMember(4, IsRequired = false, Name=@"ship", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ShipUnit ship { get { return _ship; } set { _ship = value; } }

    private readonly List<BattleUnit> _unit = new List<BattleUnit>();
    [ProtoMember(5, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<BattleUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyEventDoubleDropNumRequest")]
  public partial class BuyEventDoubleDropNumRequest : IExtensible
  {
    public BuyEventDoubleDropNumRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyEventDoubleDropNumResponse")]
  public partial class BuyEventDoubleDropNumResponse : IExtensible
  {
    public BuyEventDoubleDropNumResponse() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetEctypeEnemyRequest")]
  public partial class GetEctypeEnemyRequest : IExtensible
  {
    public GetEctypeEnemyRequest() {}

    private int _diff = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"diff", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diff { get { return _diff; } set { _diff = value; } }

    private int _ectypeId = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"ectypeId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ectypeId { get { return _ectypeId; } set { _ectypeId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetEctypeEnemyResponse")]
  public partial class GetEctypeEnemyResponse : IExtensible
  {
    public GetEctypeEnemyResponse() {}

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

  [Serializable, ProtoContract(Name=@"GetEventMainResponse")]
  public partial class GetEventMainResponse : IExtensible
  {
    public GetEventMainResponse() {}

    private int _arenaFame = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"arenaFame", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int arenaFame { get { return _arenaFame; } set { _arenaFame = value; } }

    private int _arenaScore = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"arenaScore", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int arenaScore { get { return _arenaScore; } set { _arenaScore = value; } }

    private int _atk_num = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"atk_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int atk_num { get { return _atk_num; } set { _atk_num = value; } }

    private int _next_supply_atk_num = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"next_supply_atk_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int next_supply_atk_num { get { return _next_supply_atk_num; } set { _next_supply_atk_num = value; } }

    private string _open_box = "";
    [ProtoMember(5, IsRequired = false, Name=@"open_box", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string open_box { get { return _open_box; } set { _open_box = value; } }

    private int _point = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int point { get { return _point; } set { _point = value; } }

    private string _supply_time = "";
    [ProtoMember(7, IsRequired = false, Name=@"supply_time", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string supply_time { get { return _supply_time; } set { _supply_time = value; } }

    private int _title = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int title { get { return _title; } set { _title = value; } }

    private bool _title_reward = false;
    [ProtoMember(9, IsRequired = false, Name=@"title_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool title_reward { get { return _title_reward; } set { _title_reward = value; } }

    private readonly List<EventUnit> _unit = new List<EventUnit>();
    [ProtoMember(10, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<EventUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ResetEctypeAtkNumRequest")]
  public partial class ResetEctypeAtkNumRequest : IExtensible
  {
    public ResetEctypeAtkNumRequest() {}

    private int _ectypeId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ectypeId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ectypeId { get { return _ectypeId; } set { _ectypeId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ShipUnit")]
  public partial class ShipUnit : IExtensible
  {
    public ShipUnit() {}

    private readonly List<int> _equipId = new List<int>();
    [ProtoMember(1, Name=@"equipId", DataFormat = DataFormat.TwosComplement)]
    public List<int> equipId { get { return _equipId; } }

    private int _id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private float _morale = default(float);
    [ProtoMember(4, IsRequired = false, Name=@"morale", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float morale { get { return _morale; } set { _morale = value; } }

    private readonly List<SkillUnit> _skill = new List<SkillUnit>();
    [ProtoMember(5, Name=@"skill", DataFormat = DataFormat.Default)]
    public List<SkillUnit> skill { get { return _skill; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SkillUnit")]
  public partial class SkillUnit : IExtensible
  {
    public SkillUnit() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SweepEctypeRequest")]
  public partial class SweepEctypeRequest : IExtensible
  {
    public SweepEctypeRequest() {}

    private int _diff = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"diff", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diff { get { return _diff; } set { _diff = value; } }

    private int _ectypeId = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"ectypeId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ectypeId { get { return _ectypeId; } set { _ectypeId = value; } }

    private int _num = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private long _ship_db_id = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"ship_db_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long ship_db_id { get { return _ship_db_id; } set { _ship_db_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SweepEctypeResponse")]
  public partial class SweepEctypeResponse : IExtensible
  {
    public SweepEctypeResponse() {}

    private readonly List<BattleReward> _reward = new List<BattleReward>();
    [ProtoMember(1, Name=@"reward", DataFormat = DataFormat.Default)]
    public List<BattleReward> reward { get { return _reward; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
