using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ActContinuousRechargeEntry")]
  public partial class ActContinuousRechargeEntry : IExtensible
  {
    public ActContinuousRechargeEntry() {}

    private int _days = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int days { get { return _days; } set { _days = value; } }

    private int _diamond = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diamond { get { return _diamond; } set { _diamond = value; } }

    private int _gold = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gold { get { return _gold; } set { _gold = value; } }

    private int _id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private readonly List<MaterialNum> _items = new List<MaterialNum>();
    [ProtoMember(5, Name=@"items", DataFormat = DataFormat.Default)]
    public List<MaterialNum> items { get { return _items; } }

    private readonly List<MaterialNum> _ship_equips = new List<MaterialNum>();
    [ProtoMember(6, Name=@"ship_equips", DataFormat = DataFormat.Default)]
    public List<MaterialNum> ship_equips { get { return _ship_equips; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ActSingleRechargeEntry")]
  public partial class ActSingleRechargeEntry : IExtensible
  {
    public ActSingleRechargeEntry() {}

    private int _diamond = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diamond { get { return _diamond; } set { _diamond = value; } }

    private int _gold = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gold { get { return _gold; } set { _gold = value; } }

    private int _id = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private readonly List<MaterialNum> _items = new List<MaterialNum>();
    [ProtoMember(4, Name=@"items", DataFormat = DataFormat.Default)]
    public List<MaterialNum> items { get { return _items; } }

    private int _rmb = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"rmb", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rmb { get { return _rmb; } set { _rmb = value; } }

    private readonly List<MaterialNum> _ship_equips = new List<MaterialNum>();
    [ProtoMember(6, Name=@"ship_equips", DataFormat = DataFormat.Default)]
    public List<MaterialNum> ship_equips { get { return _ship_equips; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyGrowFundRequest")]
  public partial class BuyGrowFundRequest : IExtensible
  {
    public BuyGrowFundRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyGrowFundResponse")]
  public partial class BuyGrowFundResponse : IExtensible
  {
    public BuyGrowFundResponse() {}

    private int _growFundBought = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"growFundBought", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int growFundBought { get { return _growFundBought; } set { _growFundBought = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DailyRechargeGiftRequest")]
  public partial class DailyRechargeGiftRequest : IExtensible
  {
    public DailyRechargeGiftRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DailyRechargeGiftResponse")]
  public partial class DailyRechargeGiftResponse : IExtensible
  {
    public DailyRechargeGiftResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActContinuousRechargeRequest")]
  public partial class GetActContinuousRechargeRequest : IExtensible
  {
    public GetActContinuousRechargeRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActContinuousRechargeResponse")]
  public partial class GetActContinuousRechargeResponse : IExtensible
  {
    public GetActContinuousRechargeResponse() {}

    private readonly List<int> _can_reward = new List<int>();
    [ProtoMember(1, Name=@"can_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> can_reward { get { return _can_reward; } }

    private int _cur_day = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"cur_day", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cur_day { get { return _cur_day; } set { _cur_day = value; } }

    private readonly List<ActContinuousRechargeEntry> _entries = new List<ActContinuousRechargeEntry>();
    [ProtoMember(3, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<ActContinuousRechargeEntry> entries { get { return _entries; } }

    private readonly List<int> _has_reward = new List<int>();
    [ProtoMember(4, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> has_reward { get { return _has_reward; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActContinuousRechargeRwdRequest")]
  public partial class GetActContinuousRechargeRwdRequest : IExtensible
  {
    public GetActContinuousRechargeRwdRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActContinuousRechargeRwdResponse")]
  public partial class GetActContinuousRechargeRwdResponse : IExtensible
  {
    public GetActContinuousRechargeRwdResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActRechargeCumulativeServerRequest")]
  public partial class GetActRechargeCumulativeServerRequest : IExtensible
  {
    public GetActRechargeCumulativeServerRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActRechargeCumulativeServerResponse")]
  public partial class GetActRechargeCumulativeServerResponse : IExtensible
  {
    public GetActRechargeCumulativeServerResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private int _start = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private string _url = "";
    [ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string url { get { return _url; } set { _url = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActRechargeGiveGaoDaRequest")]
  public partial class GetActRechargeGiveGaoDaRequest : IExtensible
  {
    public GetActRechargeGiveGaoDaRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActRechargeGiveGaoDaResponse")]
  public partial class GetActRechargeGiveGaoDaResponse : IExtensible
  {
    public GetActRechargeGiveGaoDaResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private int _start = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private string _url = "";
    [ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string url { get { return _url; } set { _url = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActRechargeRankResponse")]
  public partial class GetActRechargeRankResponse : IExtensible
  {
    public GetActRechargeRankResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private string _rank_url = "";
    [ProtoMember(2, IsRequired = false, Name=@"rank_url", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string rank_url { get { return _rank_url; } set { _rank_url = value; } }

    private int _start = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActSingleRechargeRequest")]
  public partial class GetActSingleRechargeRequest : IExtensible
  {
    public GetActSingleRechargeRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActSingleRechargeResponse")]
  public partial class GetActSingleRechargeResponse : IExtensible
  {
    public GetActSingleRechargeResponse() {}

    private readonly List<int> _can_reward = new List<int>();
    [ProtoMember(1, Name=@"can_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> can_reward { get { return _can_reward; } }

    private readonly List<ActSingleRechargeEntry> _entries = new List<ActSingleRechargeEntry>();
    [ProtoMember(2, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<ActSingleRechargeEntry> entries { get { return _entries; } }

    private readonly List<int> _has_reward = new List<int>();
    [ProtoMember(3, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> has_reward { get { return _has_reward; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActSingleRechargeRewardRequest")]
  public partial class GetActSingleRechargeRewardRequest : IExtensible
  {
    public GetActSingleRechargeRewardRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetActSingleRechargeRewardResponse")]
  public partial class GetActSingleRechargeRewardResponse : IExtensible
  {
    public GetActSingleRechargeRewardResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetGrowUpFundStatusRequest")]
  public partial class GetGrowUpFundStatusRequest : IExtensible
  {
    public GetGrowUpFundStatusRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetGrowUpFundStatusResponse")]
  public partial class GetGrowUpFundStatusResponse : IExtensible
  {
    public GetGrowUpFundStatusResponse() {}

    private int _cost_rmb = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"cost_rmb", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cost_rmb { get { return _cost_rmb; } set { _cost_rmb = value; } }

    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(2, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy { get { return _role_buy; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetLevelRewardRequest")]
  public partial class GetLevelRewardRequest : IExtensible
  {
    public GetLevelRewardRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetLevelRewardResponse")]
  public partial class GetLevelRewardResponse : IExtensible
  {
    public GetLevelRewardResponse() {}

    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(1, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy { get { return _role_buy; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetLuckPackageStatusRequest")]
  public partial class GetLuckPackageStatusRequest : IExtensible
  {
    public GetLuckPackageStatusRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRechargeActStateRequest")]
  public partial class GetRechargeActStateRequest : IExtensible
  {
    public GetRechargeActStateRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRechargeActStateResponse")]
  public partial class GetRechargeActStateResponse : IExtensible
  {
    public GetRechargeActStateResponse() {}

    private readonly List<RechargeActivityItem> _entrys = new List<RechargeActivityItem>();
    [ProtoMember(1, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<RechargeActivityItem> entrys { get { return _entrys; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRechargeGiftRequest")]
  public partial class GetRechargeGiftRequest : IExtensible
  {
    public GetRechargeGiftRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRechargeGiftResponse")]
  public partial class GetRechargeGiftResponse : IExtensible
  {
    public GetRechargeGiftResponse() {}

    private int _end = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private readonly List<RechargeGiftItem> _entrys = new List<RechargeGiftItem>();
    [ProtoMember(2, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<RechargeGiftItem> entrys { get { return _entrys; } }

    private float _recharge_rmb = default(float);
    [ProtoMember(3, IsRequired = false, Name=@"recharge_rmb", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float recharge_rmb { get { return _recharge_rmb; } set { _recharge_rmb = value; } }

    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(4, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy { get { return _role_buy; } }

    private int _start = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetVIPRechargeGiftStatusRequest")]
  public partial class GetVIPRechargeGiftStatusRequest : IExtensible
  {
    public GetVIPRechargeGiftStatusRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetVIPRechargeGiftStatusResponse")]
  public partial class GetVIPRechargeGiftStatusResponse : IExtensible
  {
    public GetVIPRechargeGiftStatusResponse() {}

    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(1, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy { get { return _role_buy; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetWeekMonthStatusRequest")]
  public partial class GetWeekMonthStatusRequest : IExtensible
  {
    public GetWeekMonthStatusRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetWeekMonthStatusResponse")]
  public partial class GetWeekMonthStatusResponse : IExtensible
  {
    public GetWeekMonthStatusResponse() {}

    private readonly List<WeekMonthItem> _entrys = new List<WeekMonthItem>();
    [ProtoMember(1, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<WeekMonthItem> entrys { get { return _entrys; } }

    private float _recharge_rmb = default(float);
    [ProtoMember(2, IsRequired = false, Name=@"recharge_rmb", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float recharge_rmb { get { return _recharge_rmb; } set { _recharge_rmb = value; } }

    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(3, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy { get { return _role_buy; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GrowUpFundRequest")]
  public partial class GrowUpFundRequest : IExtensible
  {
    public GrowUpFundRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GrowUpFundResponse")]
  public partial class GrowUpFundResponse : IExtensible
  {
    public GrowUpFundResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LevelRewardRequest")]
  public partial class LevelRewardRequest : IExtensible
  {
    public LevelRewardRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MHRRechargeEntryRequest")]
  public partial class MHRRechargeEntryRequest : IExtensible
  {
    public MHRRechargeEntryRequest() {}

    private int _act_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int act_id { get { return _act_id; } set { _act_id = value; } }

    private string _buyer = "";
    [ProtoMember(2, IsRequired = false, Name=@"buyer", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string buyer { get { return _buyer; } set { _buyer = value; } }

    private string _channel = "";
    [ProtoMember(3, IsRequired = false, Name=@"channel", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string channel { get { return _channel; } set { _channel = value; } }

    private int _entry_id = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"MHRRechargeEntryResponse")]
  public partial class MHRRechargeEntryResponse : IExtensible
  {
    public MHRRechargeEntryResponse() {}

    private string _entry_dat = "";
    [ProtoMember(1, IsRequired = false, Name=@"entry_dat", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string entry_dat { get { return _entry_dat; } set { _entry_dat = value; } }

    private string _sign = "";
    [ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string sign { get { return _sign; } set { _sign = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OverflowGiftResponse")]
  public partial class OverflowGiftResponse : IExtensible
  {
    public OverflowGiftResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecGrowFundRequest")]
  public partial class RecGrowFundRequest : IExtensible
  {
    public RecGrowFundRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecGrowLevelRequest")]
  public partial class RecGrowLevelRequest : IExtensible
  {
    public RecGrowLevelRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecMonthCardRequest")]
  public partial class RecMonthCardRequest : IExtensible
  {
    public RecMonthCardRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RechargeActivityItem")]
  public partial class RechargeActivityItem : IExtensible
  {
    public RechargeActivityItem() {}

    private int _end_time = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end_time { get { return _end_time; } set { _end_time = value; } }

    private bool _is_open = false;
    [ProtoMember(2, IsRequired = false, Name=@"is_open", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_open { get { return _is_open; } set { _is_open = value; } }

    private int _start_time = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start_time { get { return _start_time; } set { _start_time = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SamsungVerifyRequest")]
  public partial class SamsungVerifyRequest : IExtensible
  {
    public SamsungVerifyRequest() {}

    private string _id = "";
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"VipRechargeGiftRequest")]
  public partial class VipRechargeGiftRequest : IExtensible
  {
    public VipRechargeGiftRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"VipRechargeGiftResponse")]
  public partial class VipRechargeGiftResponse : IExtensible
  {
    public VipRechargeGiftResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WeekMonthItem")]
  public partial class WeekMonthItem : IExtensible
  {
    public WeekMonthItem() {}

    private int _day = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day { get { return _day; } set { _day = value; } }

    private int _entry_id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WeekMonthRequest")]
  public partial class WeekMonthRequest : IExtensible
  {
    public WeekMonthRequest() {}

    private int _entry_id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"WeekMonthResponse")]
  public partial class WeekMonthResponse : IExtensible
  {
    public WeekMonthResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"XinmataiGooglePlayPayInfoRequest")]
  public partial class XinmataiGooglePlayPayInfoRequest : IExtensible
  {
    public XinmataiGooglePlayPayInfoRequest() {}

    private string _amount = "";
    [ProtoMember(1, IsRequired = false, Name=@"amount", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string amount { get { return _amount; } set { _amount = value; } }

    private string _jsonPurchaseInfo = "";
    [ProtoMember(2, IsRequired = false, Name=@"jsonPurchaseInfo", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string jsonPurchaseInfo { get { return _jsonPurchaseInfo; } set { _jsonPurchaseInfo = value; } }

    private string _signature = "";
    [ProtoMember(3, IsRequired = false, Name=@"signature", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string signature { get { return _signature; } set { _signature = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
