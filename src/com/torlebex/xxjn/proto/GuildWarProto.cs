using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AttackSoul")]
  public partial class AttackSoul : IExtensible
  {
    public AttackSoul() {}

    private int _battle_power = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private int _level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private long _pid = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"pid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long pid { get { return _pid; } set { _pid = value; } }

    private int _quality = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private long _role_id = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long role_id { get { return _role_id; } set { _role_id = value; } }

    private int _sid = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"sid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sid { get { return _sid; } set { _sid = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DefenceSoul")]
  public partial class DefenceSoul : IExtensible
  {
    public DefenceSoul() {}

    private int _battle_power = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private int _end_time = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time { get { return _end_time; } set { _end_time = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private long _pid = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"pid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long pid { get { return _pid; } set { _pid = value; } }

    private int _quality = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private int _refactor_num = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"refactor_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refactor_num { get { return _refactor_num; } set { _refactor_num = value; } }

    private int _reward_exp = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"reward_exp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward_exp { get { return _reward_exp; } set { _reward_exp = value; } }

    private int _reward_gold = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"reward_gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward_gold { get { return _reward_gold; } set { _reward_gold = value; } }

    private long _role_id = default(long);
    [ProtoMember(9, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long role_id { get { return _role_id; } set { _role_id = value; } }

    private int _sid = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"sid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sid { get { return _sid; } set { _sid = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMainRequest")]
  public partial class GetMainRequest : IExtensible
  {
    public GetMainRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMainResponse")]
  public partial class GetMainResponse : IExtensible
  {
    public GetMainResponse() {}

    private bool _can_attack = false;
    [ProtoMember(1, IsRequired = false, Name=@"can_attack", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool can_attack { get { return _can_attack; } set { _can_attack = value; } }

    private int _end_hour = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"end_hour", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_hour { get { return _end_hour; } set { _end_hour = value; } }

    private readonly List<WarGuild> _guilds = new List<WarGuild>();
    [ProtoMember(3, Name=@"guilds", DataFormat = DataFormat.Default)]
    public List<WarGuild> guilds { get { return _guilds; } }

    private readonly List<WarMessage> _msg = new List<WarMessage>();
    [ProtoMember(4, Name=@"msg", DataFormat = DataFormat.Default)]
    public List<WarMessage> msg { get { return _msg; } }

    private int _start_hour = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"start_hour", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start_hour { get { return _start_hour; } set { _start_hour = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"JoinReadyWarRequest")]
  public partial class JoinReadyWarRequest : IExtensible
  {
    public JoinReadyWarRequest() {}

    private readonly List<long> _attack_soul_ids = new List<long>();
    [ProtoMember(1, Name=@"attack_soul_ids", DataFormat = DataFormat.TwosComplement)]
    public List<long> attack_soul_ids { get { return _attack_soul_ids; } }

    private long _war_id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"war_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long war_id { get { return _war_id; } set { _war_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LeaveWarRequest")]
  public partial class LeaveWarRequest : IExtensible
  {
    public LeaveWarRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PushAttackRoleJoin")]
  public partial class PushAttackRoleJoin : IExtensible
  {
    public PushAttackRoleJoin() {}

    private AttackRole _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AttackRole role { get { return _role; } set { _role = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PushAttackRoleLeave")]
  public partial class PushAttackRoleLeave : IExtensible
  {
    public PushAttackRoleLeave() {}

    private AttackRole _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AttackRole role { get { return _role; } set { _role = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PushSetAttackSouls")]
  public partial class PushSetAttackSouls : IExtensible
  {
    public PushSetAttackSouls() {}

    private AttackRole _role = null;
    [ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AttackRole role { get { return _role; } set { _role = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ReadyWarResponse")]
  public partial class ReadyWarResponse : IExtensible
  {
    public ReadyWarResponse() {}

    private readonly List<AttackRole> _attack_roles = new List<AttackRole>();
    [ProtoMember(1, Name=@"attack_roles", DataFormat = DataFormat.Default)]
    public List<AttackRole> attack_roles { get { return _attack_roles; } }

    private int _crystal = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"crystal", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int crystal { get { return _crystal; } set { _crystal = value; } }

    private long _guild_id = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long guild_id { get { return _guild_id; } set { _guild_id = value; } }

    private int _icon = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int icon { get { return _icon; } set { _icon = value; } }

    private int _level = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private long _war_id = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"war_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long war_id { get { return _war_id; } set { _war_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ShowReadyWarRequest")]
  public partial class ShowReadyWarRequest : IExtensible
  {
    public ShowReadyWarRequest() {}

    private long _war_id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"war_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long war_id { get { return _war_id; } set { _war_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ShowReadyWarResponse")]
  public partial class ShowReadyWarResponse : IExtensible
  {
    public ShowReadyWarResponse() {}

    private readonly List<AttackRole> _attack_roles = new List<AttackRole>();
    [ProtoMember(1, Name=@"attack_roles", DataFormat = DataFormat.Default)]
    public List<AttackRole> attack_roles { get { return _attack_roles; } }

    private int _crystal = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"crystal", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int crystal { get { return _crystal; } set { _crystal = value; } }

    private long _guild_id = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long guild_id { get { return _guild_id; } set { _guild_id = value; } }

    private int _icon = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int icon { get { return _icon; } set { _icon = value; } }

    private string _name = "";
    [ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private long _war_id = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"war_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long war_id { get { return _war_id; } set { _war_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"StartWarRequest")]
  public partial class StartWarRequest : IExtensible
  {
    public StartWarRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WarGuild")]
  public partial class WarGuild : IExtensible
  {
    public WarGuild() {}

    private int _crystal = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"crystal", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int crystal { get { return _crystal; } set { _crystal = value; } }

    private int _icon = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int icon { get { return _icon; } set { _icon = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private long _id = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WarMessage")]
  public partial class WarMessage : IExtensible
  {
    public WarMessage() {}

    private string _role_name = "";
    [ProtoMember(1, IsRequired = false, Name=@"role_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string role_name { get { return _role_name; } set { _role_name = value; } }

    private string _target_guild_name = "";
    [ProtoMember(2, IsRequired = false, Name=@"target_guild_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string target_guild_name { get { return _target_guild_name; } set { _target_guild_name = value; } }

    private long _war_id = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"war_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long war_id { get { return _war_id; } set { _war_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
