using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ForcesWarMsg")]
  public partial class ForcesWarMsg : IExtensible
  {
    public ForcesWarMsg() {}

    private string _content = "";
    [ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string content { get { return _content; } set { _content = value; } }

    private int _id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int time { get { return _time; } set { _time = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ForcesWarShip")]
  public partial class ForcesWarShip : IExtensible
  {
    public ForcesWarShip() {}

    private int _count = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int count { get { return _count; } set { _count = value; } }

    private long _id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _last_hit_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"last_hit_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int last_hit_time { get { return _last_hit_time; } set { _last_hit_time = value; } }

    private int _ship_id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"ship_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ship_id { get { return _ship_id; } set { _ship_id = value; } }

    private int _team_id = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"team_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_id { get { return _team_id; } set { _team_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetForcesWarAttackTargetRequest")]
  public partial class GetForcesWarAttackTargetRequest : IExtensible
  {
    public GetForcesWarAttackTargetRequest() {}

    private int _ship_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ship_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ship_id { get { return _ship_id; } set { _ship_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetForcesWarAttackTargetResponse")]
  public partial class GetForcesWarAttackTargetResponse : IExtensible
  {
    public GetForcesWarAttackTargetResponse() {}

    private readonly List<BattleRole> _target_role = new List<BattleRole>();
    [ProtoMember(1, Name=@"target_role", DataFormat = DataFormat.Default)]
    public List<BattleRole> target_role { get { return _target_role; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetForcesWarMainResponse")]
  public partial class GetForcesWarMainResponse : IExtensible
  {
    public GetForcesWarMainResponse() {}

    private int _combo_win = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"combo_win", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int combo_win { get { return _combo_win; } set { _combo_win = value; } }

    private int _double_second = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"double_second", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int double_second { get { return _double_second; } set { _double_second = value; } }

    private int _end_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time { get { return _end_time; } set { _end_time = value; } }

    private int _group_num = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"group_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int group_num { get { return _group_num; } set { _group_num = value; } }

    private int _group_rank = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"group_rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int group_rank { get { return _group_rank; } set { _group_rank = value; } }

    private int _last_military_time = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"last_military_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int last_military_time { get { return _last_military_time; } set { _last_military_time = value; } }

    private int _military_num = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"military_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int military_num { get { return _military_num; } set { _military_num = value; } }

    private readonly List<ForcesWarMsg> _msg = new List<ForcesWarMsg>();
    [ProtoMember(8, Name=@"msg", DataFormat = DataFormat.Default)]
    public List<ForcesWarMsg> msg { get { return _msg; } }

    private int _next_rank_score = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"next_rank_score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int next_rank_score { get { return _next_rank_score; } set { _next_rank_score = value; } }

    private int _score = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score { get { return _score; } set { _score = value; } }

    private int _score_rank = default(int);
    [ProtoMember(11, IsRequired = false, Name=@"score_rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score_rank { get { return _score_rank; } set { _score_rank = value; } }

    private int _start_time = default(int);
    [ProtoMember(12, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start_time { get { return _start_time; } set { _start_time = value; } }

    private int _team = default(int);
    [ProtoMember(13, IsRequired = false, Name=@"team", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team { get { return _team; } set { _team = value; } }

    private int _team_1_score = default(int);
    [ProtoMember(14, IsRequired = false, Name=@"team_1_score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_1_score { get { return _team_1_score; } set { _team_1_score = value; } }

    private readonly List<ForcesWarShip> _team_1_ships = new List<ForcesWarShip>();
    [ProtoMember(15, Name=@"team_1_ships", DataFormat = DataFormat.Default)]
    public List<ForcesWarShip> team_1_ships { get { return _team_1_ships; } }

    private int _team_2_score = default(int);
    [ProtoMember(16, IsRequired = false, Name=@"team_2_score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int team_2_score { get { return _team_2_score; } set { _team_2_score = value; } }

    private readonly List<ForcesWarShip> _team_2_ships = new List<ForcesWarShip>();
    [ProtoMember(17, Name=@"team_2_ships", DataFormat = DataFormat.Default)]
    public List<ForcesWarShip> team_2_ships { get { return _team_2_ships; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
