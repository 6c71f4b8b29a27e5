using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ExitResponse")]
  public partial class ExitResponse : IExtensible
  {
    public ExitResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetBossMainRequest")]
  public partial class GetBossMainRequest : IExtensible
  {
    public GetBossMainRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetBossMainResponse")]
  public partial class GetBossMainResponse : IExtensible
  {
    public GetBossMainResponse() {}

    private WorldbossUnit _extra = null;
    [ProtoMember(1, IsRequired = false, Name=@"extra", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public WorldbossUnit extra { get { return _extra; } set { _extra = value; } }

    private int _freePeekNum = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"freePeekNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int freePeekNum { get { return _freePeekNum; } set { _freePeekNum = value; } }

    private int _killPoint = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"killPoint", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int killPoint { get { return _killPoint; } set { _killPoint = value; } }

    private int _morale = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"morale", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int morale { get { return _morale; } set { _morale = value; } }

    private int _reviveCd = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"reviveCd", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reviveCd { get { return _reviveCd; } set { _reviveCd = value; } }

    private readonly List<WbRoleUnit> _roles = new List<WbRoleUnit>();
    [ProtoMember(6, Name=@"roles", DataFormat = DataFormat.Default)]
    public List<WbRoleUnit> roles { get { return _roles; } }

    private readonly List<int> _specialSoulId = new List<int>();
    [ProtoMember(7, Name=@"specialSoulId", DataFormat = DataFormat.TwosComplement)]
    public List<int> specialSoulId { get { return _specialSoulId; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetWBStateAndTimeRequest")]
  public partial class GetWBStateAndTimeRequest : IExtensible
  {
    public GetWBStateAndTimeRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetWBStateAndTimeResponse")]
  public partial class GetWBStateAndTimeResponse : IExtensible
  {
    public GetWBStateAndTimeResponse() {}

    private int _leftSecs = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"leftSecs", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSecs { get { return _leftSecs; } set { _leftSecs = value; } }

    private int _state = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PickPrizeReceiveRequest")]
  public partial class PickPrizeReceiveRequest : IExtensible
  {
    public PickPrizeReceiveRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PickPrizeReceiveResponse")]
  public partial class PickPrizeReceiveResponse : IExtensible
  {
    public PickPrizeReceiveResponse() {}

    private int _killPoint = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"killPoint", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int killPoint { get { return _killPoint; } set { _killPoint = value; } }

    private int _prizeId = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"prizeId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int prizeId { get { return _prizeId; } set { _prizeId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WbRankUnit")]
  public partial class WbRankUnit : IExtensible
  {
    public WbRankUnit() {}

    private int _damage = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int damage { get { return _damage; } set { _damage = value; } }

    private bool _isKiller = false;
    [ProtoMember(2, IsRequired = false, Name=@"isKiller", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool isKiller { get { return _isKiller; } set { _isKiller = value; } }

    private int _killNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"killNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int killNum { get { return _killNum; } set { _killNum = value; } }

    private string _name = "";
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _rankNo = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rankNo { get { return _rankNo; } set { _rankNo = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WbRoleUnit")]
  public partial class WbRoleUnit : IExtensible
  {
    public WbRoleUnit() {}

    private int _avatarId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private string _name = "";
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _opt = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int opt { get { return _opt; } set { _opt = value; } }

    private readonly List<int> _rank = new List<int>();
    [ProtoMember(4, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public List<int> rank { get { return _rank; } }

    private long _rid = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rid { get { return _rid; } set { _rid = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WorldbossUnit")]
  public partial class WorldbossUnit : IExtensible
  {
    public WorldbossUnit() {}

    private double _bossHp = default(double);
    [ProtoMember(1, IsRequired = false, Name=@"bossHp", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(double))]
    public double bossHp { get { return _bossHp; } set { _bossHp = value; } }

    private double _bossMaxHp = default(double);
    [ProtoMember(2, IsRequired = false, Name=@"bossMaxHp", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(double))]
    public double bossMaxHp { get { return _bossMaxHp; } set { _bossMaxHp = value; } }

    private int _damage = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int damage { get { return _damage; } set { _damage = value; } }

    private int _killerRid = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"killerRid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int killerRid { get { return _killerRid; } set { _killerRid = value; } }

    private WbRankUnit _myrank = null;
    [ProtoMember(5, IsRequired = false, Name=@"myrank", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public WbRankUnit myrank { get { return _myrank; } set { _myrank = value; } }

    private readonly List<WbRankUnit> _ranks = new List<WbRankUnit>();
    [ProtoMember(6, Name=@"ranks", DataFormat = DataFormat.Default)]
    public List<WbRankUnit> ranks { get { return _ranks; } }

    private long _rid = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rid { get { return _rid; } set { _rid = value; } }

    private WbRoleUnit _role = null;
    [ProtoMember(8, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public WbRoleUnit role { get { return _role; } set { _role = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
