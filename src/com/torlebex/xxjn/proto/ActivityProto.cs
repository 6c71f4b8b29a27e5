using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ActBuildUnit")]
  public partial class ActBuildUnit : IExtensible
  {
    public ActBuildUnit() {}

    private int _act_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int act_id { get { return _act_id; } set { _act_id = value; } }

    private int _end = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private int _soul_id = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"soul_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int soul_id { get { return _soul_id; } set { _soul_id = value; } }

    private int _start = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private int _value = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int value { get { return _value; } set { _value = value; } }

    private string _view_value = "";
    [ProtoMember(6, IsRequired = false, Name=@"view_value", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string view_value { get { return _view_value; } set { _view_value = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DialRequest")]
  public partial class DialRequest : IExtensible
  {
    public DialRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DialResponse")]
  public partial class DialResponse : IExtensible
  {
    public DialResponse() {}

    private int _dialId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"dialId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dialId { get { return _dialId; } set { _dialId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActBuildRequest")]
  public partial class GetActBuildRequest : IExtensible
  {
    public GetActBuildRequest() {}

    private int _act_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int act_id { get { return _act_id; } set { _act_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActBuildResponse")]
  public partial class GetActBuildResponse : IExtensible
  {
    public GetActBuildResponse() {}

    private int _act_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int act_id { get { return _act_id; } set { _act_id = value; } }

    private readonly List<ActBuildUnit> _unit = new List<ActBuildUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ActBuildUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetAllActStateRequest")]
  public partial class GetAllActStateRequest : IExtensible
  {
    public GetAllActStateRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetCommentGiftRequest")]
  public partial class GetCommentGiftRequest : IExtensible
  {
    public GetCommentGiftRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetCommentGiftResponse")]
  public partial class GetCommentGiftResponse : IExtensible
  {
    public GetCommentGiftResponse() {}

    private bool _is_get_reward = false;
    [ProtoMember(1, IsRequired = false, Name=@"is_get_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_get_reward { get { return _is_get_reward; } set { _is_get_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetCommentRequest")]
  public partial class GetCommentRequest : IExtensible
  {
    public GetCommentRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetCommentResponse")]
  public partial class GetCommentResponse : IExtensible
  {
    public GetCommentResponse() {}

    private string _comment_url = "";
    [ProtoMember(1, IsRequired = false, Name=@"comment_url", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string comment_url { get { return _comment_url; } set { _comment_url = value; } }

    private int _diamond = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diamond { get { return _diamond; } set { _diamond = value; } }

    private int _gold = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gold { get { return _gold; } set { _gold = value; } }

    private bool _is_open = false;
    [ProtoMember(4, IsRequired = false, Name=@"is_open", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_open { get { return _is_open; } set { _is_open = value; } }

    private int _item_1 = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_1 { get { return _item_1; } set { _item_1 = value; } }

    private int _item_2 = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_2 { get { return _item_2; } set { _item_2 = value; } }

    private int _item_num_1 = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"item_num_1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num_1 { get { return _item_num_1; } set { _item_num_1 = value; } }

    private int _item_num_2 = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num_2 { get { return _item_num_2; } set { _item_num_2 = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetDialRequest")]
  public partial class GetDialRequest : IExtensible
  {
    public GetDialRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetDialResponse")]
  public partial class GetDialResponse : IExtensible
  {
    public GetDialResponse() {}

    private bool _charge = false;
    [ProtoMember(1, IsRequired = false, Name=@"charge", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool charge { get { return _charge; } set { _charge = value; } }

    private readonly List<int> _dialId = new List<int>();
    [ProtoMember(2, Name=@"dialId", DataFormat = DataFormat.TwosComplement)]
    public List<int> dialId { get { return _dialId; } }

    private bool _login = false;
    [ProtoMember(3, IsRequired = false, Name=@"login", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool login { get { return _login; } set { _login = value; } }

    private int _nums = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"nums", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int nums { get { return _nums; } set { _nums = value; } }

    private int _refresh_num = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"refresh_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refresh_num { get { return _refresh_num; } set { _refresh_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetExclusiveExchangeRequest")]
  public partial class GetExclusiveExchangeRequest : IExtensible
  {
    public GetExclusiveExchangeRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFacebookGiftRequest")]
  public partial class GetFacebookGiftRequest : IExtensible
  {
    public GetFacebookGiftRequest() {}

    private int _reward_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"reward_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reward_id { get { return _reward_id; } set { _reward_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFacebookGiftResponse")]
  public partial class GetFacebookGiftResponse : IExtensible
  {
    public GetFacebookGiftResponse() {}

    private bool _is_get_reward = false;
    [ProtoMember(1, IsRequired = false, Name=@"is_get_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_get_reward { get { return _is_get_reward; } set { _is_get_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFuLiActStateRequest")]
  public partial class GetFuLiActStateRequest : IExtensible
  {
    public GetFuLiActStateRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFuLiActStateResponse")]
  public partial class GetFuLiActStateResponse : IExtensible
  {
    public GetFuLiActStateResponse() {}

    private bool _level_reward = false;
    [ProtoMember(1, IsRequired = false, Name=@"level_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool level_reward { get { return _level_reward; } set { _level_reward = value; } }

    private bool _seven_reward = false;
    [ProtoMember(2, IsRequired = false, Name=@"seven_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool seven_reward { get { return _seven_reward; } set { _seven_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTimeBuyResponse")]
  public partial class GetTimeBuyResponse : IExtensible
  {
    public GetTimeBuyResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private readonly List<TimeBuyItem> _entrys = new List<TimeBuyItem>();
    [ProtoMember(2, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<TimeBuyItem> entrys { get { return _entrys; } }

    private readonly List<MultiNum> _multi_num = new List<MultiNum>();
    [ProtoMember(3, Name=@"multi_num", DataFormat = DataFormat.Default)]
    public List<MultiNum> multi_num { get { return _multi_num; } }

    private readonly List<RoleNum> _role_num = new List<RoleNum>();
    [ProtoMember(4, Name=@"role_num", DataFormat = DataFormat.Default)]
    public List<RoleNum> role_num { get { return _role_num; } }

    private int _start = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTimeExchangeRequest")]
  public partial class GetTimeExchangeRequest : IExtensible
  {
    public GetTimeExchangeRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTimeExchangeResponse")]
  public partial class GetTimeExchangeResponse : IExtensible
  {
    public GetTimeExchangeResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private readonly List<TimeExchangeItem> _entrys = new List<TimeExchangeItem>();
    [ProtoMember(2, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<TimeExchangeItem> entrys { get { return _entrys; } }

    private readonly List<RoleNum> _nums = new List<RoleNum>();
    [ProtoMember(3, Name=@"nums", DataFormat = DataFormat.Default)]
    public List<RoleNum> nums { get { return _nums; } }

    private int _start = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"NotifyActivity")]
  public partial class NotifyActivity : IExtensible
  {
    public NotifyActivity() {}

    private int _attackNum = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"attackNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int attackNum { get { return _attackNum; } set { _attackNum = value; } }

    private int _leftSecs = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftSecs", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSecs { get { return _leftSecs; } set { _leftSecs = value; } }

    private int _state = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }

    private NotifyType _type = NotifyType.NOTIFY_COMMON;
    [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(NotifyType.NOTIFY_COMMON)]
    public NotifyType type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecOnlineGiftRequest")]
  public partial class RecOnlineGiftRequest : IExtensible
  {
    public RecOnlineGiftRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecOnlineGiftResponse")]
  public partial class RecOnlineGiftResponse : IExtensible
  {
    public RecOnlineGiftResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TimeBuyItem")]
  public partial class TimeBuyItem : IExtensible
  {
    public TimeBuyItem() {}

    private int _cost = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost { get { return _cost; } set { _cost = value; } }

    private int _day = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }

    private int _end_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time { get { return _end_time; } set { _end_time = value; } }

    private int _id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _item_1 = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_1 { get { return _item_1; } set { _item_1 = value; } }

    private int _item_2 = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_2 { get { return _item_2; } set { _item_2 = value; } }

    private int _item_3 = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"item_3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_3 { get { return _item_3; } set { _item_3 = value; } }

    private int _item_num_1 = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"item_num_1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num_1 { get { return _item_num_1; } set { _item_num_1 = value; } }

    private int _item_num_2 = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"item_num_2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num_2 { get { return _item_num_2; } set { _item_num_2 = value; } }

    private int _item_num_3 = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num_3 { get { return _item_num_3; } set { _item_num_3 = value; } }

    private int _multi_num = default(int);
    [ProtoMember(11, IsRequired = false, Name=@"multi_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int multi_num { get { return _multi_num; } set { _multi_num = value; } }

    private int _single_num = default(int);
    [ProtoMember(12, IsRequired = false, Name=@"single_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int single_num { get { return _single_num; } set { _single_num = value; } }

    private int _start_time = default(int);
    [ProtoMember(13, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start_time { get { return _start_time; } set { _start_time = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TimeBuyItemRequest")]
  public partial class TimeBuyItemRequest : IExtensible
  {
    public TimeBuyItemRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TimeBuyItemResponse")]
  public partial class TimeBuyItemResponse : IExtensible
  {
    public TimeBuyItemResponse() {}

    private readonly List<MultiNum> _multi_num = new List<MultiNum>();
    [ProtoMember(1, Name=@"multi_num", DataFormat = DataFormat.Default)]
    public List<MultiNum> multi_num { get { return _multi_num; } }

    private Result _result = Result.SUCCESS;
    [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(Result.SUCCESS)]
    public Result result { get { return _result; } set { _result = value; } }

    private int _single_num = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"single_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int single_num { get { return _single_num; } set { _single_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"XinmataiFbShareRequest")]
  public partial class XinmataiFbShareRequest : IExtensible
  {
    public XinmataiFbShareRequest() {}

    private int _opt_type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"opt_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int opt_type { get { return _opt_type; } set { _opt_type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"XinmataiFbShareResponse")]
  public partial class XinmataiFbShareResponse : IExtensible
  {
    public XinmataiFbShareResponse() {}

    private int _get_state = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"get_state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int get_state { get { return _get_state; } set { _get_state = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
