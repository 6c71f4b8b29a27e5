using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BuyUnionStoreRequest")]
  public partial class BuyUnionStoreRequest : IExtensible
  {
    public BuyUnionStoreRequest() {}

    private int _pos = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyUnionStoreResponse")]
  public partial class BuyUnionStoreResponse : IExtensible
  {
    public BuyUnionStoreResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeJoinRuleReponse")]
  public partial class ChangeJoinRuleReponse : IExtensible
  {
    public ChangeJoinRuleReponse() {}

    private int _level = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private int _result = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeJoinRuleRequest")]
  public partial class ChangeJoinRuleRequest : IExtensible
  {
    public ChangeJoinRuleRequest() {}

    private int _level = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeUnionNameReponse")]
  public partial class ChangeUnionNameReponse : IExtensible
  {
    public ChangeUnionNameReponse() {}

    private string _name = "";
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _result = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeUnionNameRequest")]
  public partial class ChangeUnionNameRequest : IExtensible
  {
    public ChangeUnionNameRequest() {}

    private string _name = "";
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeUnionNoticeReponse")]
  public partial class ChangeUnionNoticeReponse : IExtensible
  {
    public ChangeUnionNoticeReponse() {}

    private string _notice = "";
    [ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string notice { get { return _notice; } set { _notice = value; } }

    private int _result = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeUnionNoticeRequest")]
  public partial class ChangeUnionNoticeRequest : IExtensible
  {
    public ChangeUnionNoticeRequest() {}

    private string _notice = "";
    [ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string notice { get { return _notice; } set { _notice = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CreateUnionReponse")]
  public partial class CreateUnionReponse : IExtensible
  {
    public CreateUnionReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CreateUnionRequest")]
  public partial class CreateUnionRequest : IExtensible
  {
    public CreateUnionRequest() {}

    private int _emblem_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"emblem_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int emblem_id { get { return _emblem_id; } set { _emblem_id = value; } }

    private string _name = "";
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DismissUnionReponse")]
  public partial class DismissUnionReponse : IExtensible
  {
    public DismissUnionReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DismissUnionRequest")]
  public partial class DismissUnionRequest : IExtensible
  {
    public DismissUnionRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ExitUnionReponse")]
  public partial class ExitUnionReponse : IExtensible
  {
    public ExitUnionReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ExitUnionRequest")]
  public partial class ExitUnionRequest : IExtensible
  {
    public ExitUnionRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRandomUnionListReponse")]
  public partial class GetRandomUnionListReponse : IExtensible
  {
    public GetRandomUnionListReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private readonly List<SimpleUnionUnit> _unit = new List<SimpleUnionUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<SimpleUnionUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRandomUnionListRequest")]
  public partial class GetRandomUnionListRequest : IExtensible
  {
    public GetRandomUnionListRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetUnionInfoReponse")]
  public partial class GetUnionInfoReponse : IExtensible
  {
    public GetUnionInfoReponse() {}

    private int _battle_power = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private int _donate = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"donate", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int donate { get { return _donate; } set { _donate = value; } }

    private int _emblem_id = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"emblem_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int emblem_id { get { return _emblem_id; } set { _emblem_id = value; } }

    private int _id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private int _limit_level = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"limit_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int limit_level { get { return _limit_level; } set { _limit_level = value; } }

    private int _mem_donate = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"mem_donate", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mem_donate { get { return _mem_donate; } set { _mem_donate = value; } }

    private int _mem_job = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"mem_job", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int mem_job { get { return _mem_job; } set { _mem_job = value; } }

    private int _member_maxNum = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"member_maxNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int member_maxNum { get { return _member_maxNum; } set { _member_maxNum = value; } }

    private int _member_num = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"member_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int member_num { get { return _member_num; } set { _member_num = value; } }

    private string _name = "";
    [ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private string _notice = "";
    [ProtoMember(12, IsRequired = false, Name=@"notice", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string notice { get { return _notice; } set { _notice = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetUnionInfoRequest")]
  public partial class GetUnionInfoRequest : IExtensible
  {
    public GetUnionInfoRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetUnionListReponse")]
  public partial class GetUnionListReponse : IExtensible
  {
    public GetUnionListReponse() {}

    private int _page = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int page { get { return _page; } set { _page = value; } }

    private readonly List<SimpleUnionUnit> _unit = new List<SimpleUnionUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<SimpleUnionUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetUnionListRequest")]
  public partial class GetUnionListRequest : IExtensible
  {
    public GetUnionListRequest() {}

    private int _page = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int page { get { return _page; } set { _page = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetUnionStoreRequest")]
  public partial class GetUnionStoreRequest : IExtensible
  {
    public GetUnionStoreRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"HandleApplyMessageRequest")]
  public partial class HandleApplyMessageRequest : IExtensible
  {
    public HandleApplyMessageRequest() {}

    private bool _is_agree = false;
    [ProtoMember(1, IsRequired = false, Name=@"is_agree", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_agree { get { return _is_agree; } set { _is_agree = value; } }

    private long _message_id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"message_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long message_id { get { return _message_id; } set { _message_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"HandleApplyMessageResponse")]
  public partial class HandleApplyMessageResponse : IExtensible
  {
    public HandleApplyMessageResponse() {}

    private long _message_id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"message_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long message_id { get { return _message_id; } set { _message_id = value; } }

    private int _result = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InviteRoleReponse")]
  public partial class InviteRoleReponse : IExtensible
  {
    public InviteRoleReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"InviteRoleRequest")]
  public partial class InviteRoleRequest : IExtensible
  {
    public InviteRoleRequest() {}

    private string _name_or_id = "";
    [ProtoMember(1, IsRequired = false, Name=@"name_or_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name_or_id { get { return _name_or_id; } set { _name_or_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MemberDonateReponse")]
  public partial class MemberDonateReponse : IExtensible
  {
    public MemberDonateReponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private CommonReward _reward = null;
    [ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CommonReward reward { get { return _reward; } set { _reward = value; } }

    private int _type = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MemberDonateRequest")]
  public partial class MemberDonateRequest : IExtensible
  {
    public MemberDonateRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OperateMemberJobReponse")]
  public partial class OperateMemberJobReponse : IExtensible
  {
    public OperateMemberJobReponse() {}

    private int _operate = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"operate", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int operate { get { return _operate; } set { _operate = value; } }

    private readonly List<UnionMemberUnit> _unit = new List<UnionMemberUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<UnionMemberUnit> unit { get { return _unit; } }

    [ProtoContract(Name=@"Operate")]
    public enum Operate
    {
      [ProtoEnum(Name=@"GuildRemove", Value=0)]
      GuildRemove = 0,

      [ProtoEnum(Name=@"GuildPromote", Value=1)]
      GuildPromote = 1,

      [ProtoEnum(Name=@"GuildDemote", Value=2)]
      GuildDemote = 2
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OperateMemberJobRequest")]
  public partial class OperateMemberJobRequest : IExtensible
  {
    public OperateMemberJobRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _operate = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"operate", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int operate { get { return _operate; } set { _operate = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ResetUnionEmblemRequest")]
  public partial class ResetUnionEmblemRequest : IExtensible
  {
    public ResetUnionEmblemRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ResetUnionEmblemResponse")]
  public partial class ResetUnionEmblemResponse : IExtensible
  {
    public ResetUnionEmblemResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SimpleUnionUnit")]
  public partial class SimpleUnionUnit : IExtensible
  {
    public SimpleUnionUnit() {}

    private int _battle_power = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private long _id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private int _limit_level = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"limit_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int limit_level { get { return _limit_level; } set { _limit_level = value; } }

    private int _member_maxNum = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"member_maxNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int member_maxNum { get { return _member_maxNum; } set { _member_maxNum = value; } }

    private int _member_num = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"member_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int member_num { get { return _member_num; } set { _member_num = value; } }

    private long _message_id = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"message_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long message_id { get { return _message_id; } set { _message_id = value; } }

    private string _name = "";
    [ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private string _owner_name = "";
    [ProtoMember(9, IsRequired = false, Name=@"owner_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string owner_name { get { return _owner_name; } set { _owner_name = value; } }

    private int _state = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UnionLevelRankRequest")]
  public partial class UnionLevelRankRequest : IExtensible
  {
    public UnionLevelRankRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UnionLevelRankResponse")]
  public partial class UnionLevelRankResponse : IExtensible
  {
    public UnionLevelRankResponse() {}

    private readonly List<UnionRankData> _ranks = new List<UnionRankData>();
    [ProtoMember(1, Name=@"ranks", DataFormat = DataFormat.Default)]
    public List<UnionRankData> ranks { get { return _ranks; } }

    private int _self_icon = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"self_icon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int self_icon { get { return _self_icon; } set { _self_icon = value; } }

    private string _self_leader_name = "";
    [ProtoMember(3, IsRequired = false, Name=@"self_leader_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string self_leader_name { get { return _self_leader_name; } set { _self_leader_name = value; } }

    private int _self_level = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"self_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int self_level { get { return _self_level; } set { _self_level = value; } }

    private int _self_num = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"self_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int self_num { get { return _self_num; } set { _self_num = value; } }

    private int _self_rank = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"self_rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int self_rank { get { return _self_rank; } set { _self_rank = value; } }

    private string _self_union_name = "";
    [ProtoMember(7, IsRequired = false, Name=@"self_union_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string self_union_name { get { return _self_union_name; } set { _self_union_name = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UnionMemberUnit")]
  public partial class UnionMemberUnit : IExtensible
  {
    public UnionMemberUnit() {}

    private long _avatarId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _battle_power = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

    private int _donate = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"donate", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int donate { get { return _donate; } set { _donate = value; } }

    private int _headFrame = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"headFrame", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

    private long _id = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _job = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"job", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int job { get { return _job; } set { _job = value; } }

    private int _level = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _offline_time = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"offline_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int offline_time { get { return _offline_time; } set { _offline_time = value; } }

    private int _vip_lv = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"vip_lv", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vip_lv { get { return _vip_lv; } set { _vip_lv = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UnionRankData")]
  public partial class UnionRankData : IExtensible
  {
    public UnionRankData() {}

    private int _icon = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int icon { get { return _icon; } set { _icon = value; } }

    private string _leader_name = "";
    [ProtoMember(2, IsRequired = false, Name=@"leader_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string leader_name { get { return _leader_name; } set { _leader_name = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private int _num = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private string _union_name = "";
    [ProtoMember(5, IsRequired = false, Name=@"union_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string union_name { get { return _union_name; } set { _union_name = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UnionStealCrystalRankRequest")]
  public partial class UnionStealCrystalRankRequest : IExtensible
  {
    public UnionStealCrystalRankRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
