using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CacheEctype")]
  public partial class CacheEctype : IExtensible
  {
    public CacheEctype() {}

    private int? _dayAtkNum;
    [ProtoMember(1, IsRequired = false, Name=@"dayAtkNum", DataFormat = DataFormat.TwosComplement)]
    public int dayAtkNum { get { return _dayAtkNum ?? default(int); } set { _dayAtkNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool dayAtkNumSpecified { get { return _dayAtkNum != null; } set { if (value == (_dayAtkNum == null)) _dayAtkNum = value ? this.dayAtkNum : (int?)null; } }
    private bool ShouldSerializedayAtkNum() { return dayAtkNumSpecified; }
    private void ResetdayAtkNum() { dayAtkNumSpecified = false; }

    private int? _dayResetNum;
    [ProtoMember(2, IsRequired = false, Name=@"dayResetNum", DataFormat = DataFormat.TwosComplement)]
    public int dayResetNum { get { return _dayResetNum ?? default(int); } set { _dayResetNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool dayResetNumSpecified { get { return _dayResetNum != null; } set { if (value == (_dayResetNum == null)) _dayResetNum = value ? this.dayResetNum : (int?)null; } }
    private bool ShouldSerializedayResetNum() { return dayResetNumSpecified; }
    private void ResetdayResetNum() { dayResetNumSpecified = false; }

    private int? _ectypeId;
    [ProtoMember(3, IsRequired = false, Name=@"ectypeId", DataFormat = DataFormat.TwosComplement)]
    public int ectypeId { get { return _ectypeId ?? default(int); } set { _ectypeId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool ectypeIdSpecified { get { return _ectypeId != null; } set { if (value == (_ectypeId == null)) _ectypeId = value ? this.ectypeId : (int?)null; } }
    private bool ShouldSerializeectypeId() { return ectypeIdSpecified; }
    private void ResetectypeId() { ectypeIdSpecified = false; }

    private int? _star;
    [ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
    public int star { get { return _star ?? default(int); } set { _star = value; } }
    [XmlIgnore, Browsable(false)]
    public bool starSpecified { get { return _star != null; } set { if (value == (_star == null)) _star = value ? this.star : (int?)null; } }
    private bool ShouldSerializestar() { return starSpecified; }
    private void Resetstar() { starSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheExpedition")]
  public partial class CacheExpedition : IExtensible
  {
    public CacheExpedition() {}

    private long? _expeditionDbId;
    [ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = DataFormat.TwosComplement)]
    public long expeditionDbId { get { return _expeditionDbId ?? default(long); } set { _expeditionDbId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool expeditionDbIdSpecified { get { return _expeditionDbId != null; } set { if (value == (_expeditionDbId == null)) _expeditionDbId = value ? this.expeditionDbId : (long?)null; } }
    private bool ShouldSerializeexpeditionDbId() { return expeditionDbIdSpecified; }
    private void ResetexpeditionDbId() { expeditionDbIdSpecified = false; }

    private int? _expeditionId;
    [ProtoMember(2, IsRequired = false, Name=@"expeditionId", DataFormat = DataFormat.TwosComplement)]
    public int expeditionId { get { return _expeditionId ?? default(int); } set { _expeditionId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool expeditionIdSpecified { get { return _expeditionId != null; } set { if (value == (_expeditionId == null)) _expeditionId = value ? this.expeditionId : (int?)null; } }
    private bool ShouldSerializeexpeditionId() { return expeditionIdSpecified; }
    private void ResetexpeditionId() { expeditionIdSpecified = false; }

    private long? _shipDbId;
    [ProtoMember(3, IsRequired = false, Name=@"shipDbId", DataFormat = DataFormat.TwosComplement)]
    public long shipDbId { get { return _shipDbId ?? default(long); } set { _shipDbId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool shipDbIdSpecified { get { return _shipDbId != null; } set { if (value == (_shipDbId == null)) _shipDbId = value ? this.shipDbId : (long?)null; } }
    private bool ShouldSerializeshipDbId() { return shipDbIdSpecified; }
    private void ResetshipDbId() { shipDbIdSpecified = false; }

    private readonly List<long> _soulDbId = new List<long>();
    [ProtoMember(4, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    public List<long> soulDbId { get { return _soulDbId; } }

    private int? _startTime;
    [ProtoMember(5, IsRequired = false, Name=@"startTime", DataFormat = DataFormat.TwosComplement)]
    public int startTime { get { return _startTime ?? default(int); } set { _startTime = value; } }
    [XmlIgnore, Browsable(false)]
    public bool startTimeSpecified { get { return _startTime != null; } set { if (value == (_startTime == null)) _startTime = value ? this.startTime : (int?)null; } }
    private bool ShouldSerializestartTime() { return startTimeSpecified; }
    private void ResetstartTime() { startTimeSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheItem")]
  public partial class CacheItem : IExtensible
  {
    public CacheItem() {}

    private long? _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public long id { get { return _id ?? default(long); } set { _id = value; } }
    [XmlIgnore, Browsable(false)]
    public bool idSpecified { get { return _id != null; } set { if (value == (_id == null)) _id = value ? this.id : (long?)null; } }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    private int? _itemId;
    [ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
    public int itemId { get { return _itemId ?? default(int); } set { _itemId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool itemIdSpecified { get { return _itemId != null; } set { if (value == (_itemId == null)) _itemId = value ? this.itemId : (int?)null; } }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    private int? _level;
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level { get { return _level ?? default(int); } set { _level = value; } }
    [XmlIgnore, Browsable(false)]
    public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private int? _num;
    [ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    public int num { get { return _num ?? default(int); } set { _num = value; } }
    [XmlIgnore, Browsable(false)]
    public bool numSpecified { get { return _num != null; } set { if (value == (_num == null)) _num = value ? this.num : (int?)null; } }
    private bool ShouldSerializenum() { return numSpecified; }
    private void Resetnum() { numSpecified = false; }

    private long? _ownerId;
    [ProtoMember(5, IsRequired = false, Name=@"ownerId", DataFormat = DataFormat.TwosComplement)]
    public long ownerId { get { return _ownerId ?? default(long); } set { _ownerId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool ownerIdSpecified { get { return _ownerId != null; } set { if (value == (_ownerId == null)) _ownerId = value ? this.ownerId : (long?)null; } }
    private bool ShouldSerializeownerId() { return ownerIdSpecified; }
    private void ResetownerId() { ownerIdSpecified = false; }

    private int? _sellPrice;
    [ProtoMember(6, IsRequired = false, Name=@"sellPrice", DataFormat = DataFormat.TwosComplement)]
    public int sellPrice { get { return _sellPrice ?? default(int); } set { _sellPrice = value; } }
    [XmlIgnore, Browsable(false)]
    public bool sellPriceSpecified { get { return _sellPrice != null; } set { if (value == (_sellPrice == null)) _sellPrice = value ? this.sellPrice : (int?)null; } }
    private bool ShouldSerializesellPrice() { return sellPriceSpecified; }
    private void ResetsellPrice() { sellPriceSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheReddot")]
  public partial class CacheReddot : IExtensible
  {
    public CacheReddot() {}

    private long? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public long type { get { return _type ?? default(long); } set { _type = value; } }
    [XmlIgnore, Browsable(false)]
    public bool typeSpecified { get { return _type != null; } set { if (value == (_type == null)) _type = value ? this.type : (long?)null; } }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheRequest")]
  public partial class CacheRequest : IExtensible
  {
    public CacheRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheRoler")]
  public partial class CacheRoler : IExtensible
  {
    public CacheRoler() {}

    private int? _arenaScore;
    [ProtoMember(1, IsRequired = false, Name=@"arenaScore", DataFormat = DataFormat.TwosComplement)]
    public int arenaScore { get { return _arenaScore ?? default(int); } set { _arenaScore = value; } }
    [XmlIgnore, Browsable(false)]
    public bool arenaScoreSpecified { get { return _arenaScore != null; } set { if (value == (_arenaScore == null)) _arenaScore = value ? this.arenaScore : (int?)null; } }
    private bool ShouldSerializearenaScore() { return arenaScoreSpecified; }
    private void ResetarenaScore() { arenaScoreSpecified = false; }

    private int? _avatarId;
    [ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    public int avatarId { get { return _avatarId ?? default(int); } set { _avatarId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool avatarIdSpecified { get { return _avatarId != null; } set { if (value == (_avatarId == null)) _avatarId = value ? this.avatarId : (int?)null; } }
    private bool ShouldSerializeavatarId() { return avatarIdSpecified; }
    private void ResetavatarId() { avatarIdSpecified = false; }

    private int? _battle_power;
    [ProtoMember(3, IsRequired = false, Name=@"battle_power", DataFormat = DataFormat.TwosComplement)]
    public int battle_power { get { return _battle_power ?? default(int); } set { _battle_power = value; } }
    [XmlIgnore, Browsable(false)]
    public bool battle_powerSpecified { get { return _battle_power != null; } set { if (value == (_battle_power == null)) _battle_power = value ? this.battle_power : (int?)null; } }
    private bool ShouldSerializebattle_power() { return battle_powerSpecified; }
    private void Resetbattle_power() { battle_powerSpecified = false; }

    private int? _change_names;
    [ProtoMember(4, IsRequired = false, Name=@"change_names", DataFormat = DataFormat.TwosComplement)]
    public int change_names { get { return _change_names ?? default(int); } set { _change_names = value; } }
    [XmlIgnore, Browsable(false)]
    public bool change_namesSpecified { get { return _change_names != null; } set { if (value == (_change_names == null)) _change_names = value ? this.change_names : (int?)null; } }
    private bool ShouldSerializechange_names() { return change_namesSpecified; }
    private void Resetchange_names() { change_namesSpecified = false; }

    private int? _diamond;
    [ProtoMember(5, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    public int diamond { get { return _diamond ?? default(int); } set { _diamond = value; } }
    [XmlIgnore, Browsable(false)]
    public bool diamondSpecified { get { return _diamond != null; } set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; } }
    private bool ShouldSerializediamond() { return diamondSpecified; }
    private void Resetdiamond() { diamondSpecified = false; }

    private int? _elem;
    [ProtoMember(6, IsRequired = false, Name=@"elem", DataFormat = DataFormat.TwosComplement)]
    public int elem { get { return _elem ?? default(int); } set { _elem = value; } }
    [XmlIgnore, Browsable(false)]
    public bool elemSpecified { get { return _elem != null; } set { if (value == (_elem == null)) _elem = value ? this.elem : (int?)null; } }
    private bool ShouldSerializeelem() { return elemSpecified; }
    private void Resetelem() { elemSpecified = false; }

    private int? _energy;
    [ProtoMember(7, IsRequired = false, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
    public int energy { get { return _energy ?? default(int); } set { _energy = value; } }
    [XmlIgnore, Browsable(false)]
    public bool energySpecified { get { return _energy != null; } set { if (value == (_energy == null)) _energy = value ? this.energy : (int?)null; } }
    private bool ShouldSerializeenergy() { return energySpecified; }
    private void Resetenergy() { energySpecified = false; }

    private int? _energyBuyNum;
    [ProtoMember(8, IsRequired = false, Name=@"energyBuyNum", DataFormat = DataFormat.TwosComplement)]
    public int energyBuyNum { get { return _energyBuyNum ?? default(int); } set { _energyBuyNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool energyBuyNumSpecified { get { return _energyBuyNum != null; } set { if (value == (_energyBuyNum == null)) _energyBuyNum = value ? this.energyBuyNum : (int?)null; } }
    private bool ShouldSerializeenergyBuyNum() { return energyBuyNumSpecified; }
    private void ResetenergyBuyNum() { energyBuyNumSpecified = false; }

    private int? _event_double_drop_num;
    [ProtoMember(9, IsRequired = false, Name=@"event_double_drop_num", DataFormat = DataFormat.TwosComplement)]
    public int event_double_drop_num { get { return _event_double_drop_num ?? default(int); } set { _event_double_drop_num = value; } }
    [XmlIgnore, Browsable(false)]
    public bool event_double_drop_numSpecified { get { return _event_double_drop_num != null; } set { if (value == (_event_double_drop_num == null)) _event_double_drop_num = value ? this.event_double_drop_num : (int?)null; } }
    private bool ShouldSerializeevent_double_drop_num() { return event_double_drop_numSpecified; }
    private void Resetevent_double_drop_num() { event_double_drop_numSpecified = false; }

    private int? _event_double_drop_today_buy_num;
    [ProtoMember(10, IsRequired = false, Name=@"event_double_drop_today_buy_num", DataFormat = DataFormat.TwosComplement)]
    public int event_double_drop_today_buy_num { get { return _event_double_drop_today_buy_num ?? default(int); } set { _event_double_drop_today_buy_num = value; } }
    [XmlIgnore, Browsable(false)]
    public bool event_double_drop_today_buy_numSpecified { get { return _event_double_drop_today_buy_num != null; } set { if (value == (_event_double_drop_today_buy_num == null)) _event_double_drop_today_buy_num = value ? this.event_double_drop_today_buy_num : (int?)null; } }
    private bool ShouldSerializeevent_double_drop_today_buy_num() { return event_double_drop_today_buy_numSpecified; }
    private void Resetevent_double_drop_today_buy_num() { event_double_drop_today_buy_numSpecified = false; }

    private ExchangeCodeState _exchange_code_is_open = null;
    [ProtoMember(11, IsRequired = false, Name=@"exchange_code_is_open", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ExchangeCodeState exchange_code_is_open { get { return _exchange_code_is_open; } set { _exchange_code_is_open = value; } }

    private int? _exp;
    [ProtoMember(12, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp { get { return _exp ?? default(int); } set { _exp = value; } }
    [XmlIgnore, Browsable(false)]
    public bool expSpecified { get { return _exp != null; } set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; } }
    private bool ShouldSerializeexp() { return expSpecified; }
    private void Resetexp() { expSpecified = false; }

    private int? _fashion;
    [ProtoMember(13, IsRequired = false, Name=@"fashion", DataFormat = DataFormat.TwosComplement)]
    public int fashion { get { return _fashion ?? default(int); } set { _fashion = value; } }
    [XmlIgnore, Browsable(false)]
    public bool fashionSpecified { get { return _fashion != null; } set { if (value == (_fashion == null)) _fashion = value ? this.fashion : (int?)null; } }
    private bool ShouldSerializefashion() { return fashionSpecified; }
    private void Resetfashion() { fashionSpecified = false; }

    private int? _fist_money;
    [ProtoMember(14, IsRequired = false, Name=@"fist_money", DataFormat = DataFormat.TwosComplement)]
    public int fist_money { get { return _fist_money ?? default(int); } set { _fist_money = value; } }
    [XmlIgnore, Browsable(false)]
    public bool fist_moneySpecified { get { return _fist_money != null; } set { if (value == (_fist_money == null)) _fist_money = value ? this.fist_money : (int?)null; } }
    private bool ShouldSerializefist_money() { return fist_moneySpecified; }
    private void Resetfist_money() { fist_moneySpecified = false; }

    private int? _fist_money_max;
    [ProtoMember(15, IsRequired = false, Name=@"fist_money_max", DataFormat = DataFormat.TwosComplement)]
    public int fist_money_max { get { return _fist_money_max ?? default(int); } set { _fist_money_max = value; } }
    [XmlIgnore, Browsable(false)]
    public bool fist_money_maxSpecified { get { return _fist_money_max != null; } set { if (value == (_fist_money_max == null)) _fist_money_max = value ? this.fist_money_max : (int?)null; } }
    private bool ShouldSerializefist_money_max() { return fist_money_maxSpecified; }
    private void Resetfist_money_max() { fist_money_maxSpecified = false; }

    private int? _gold;
    [ProtoMember(16, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    public int gold { get { return _gold ?? default(int); } set { _gold = value; } }
    [XmlIgnore, Browsable(false)]
    public bool goldSpecified { get { return _gold != null; } set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; } }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }

    private int? _goldBuyNum;
    [ProtoMember(17, IsRequired = false, Name=@"goldBuyNum", DataFormat = DataFormat.TwosComplement)]
    public int goldBuyNum { get { return _goldBuyNum ?? default(int); } set { _goldBuyNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool goldBuyNumSpecified { get { return _goldBuyNum != null; } set { if (value == (_goldBuyNum == null)) _goldBuyNum = value ? this.goldBuyNum : (int?)null; } }
    private bool ShouldSerializegoldBuyNum() { return goldBuyNumSpecified; }
    private void ResetgoldBuyNum() { goldBuyNumSpecified = false; }

    private int? _gundamMetal;
    [ProtoMember(18, IsRequired = false, Name=@"gundamMetal", DataFormat = DataFormat.TwosComplement)]
    public int gundamMetal { get { return _gundamMetal ?? default(int); } set { _gundamMetal = value; } }
    [XmlIgnore, Browsable(false)]
    public bool gundamMetalSpecified { get { return _gundamMetal != null; } set { if (value == (_gundamMetal == null)) _gundamMetal = value ? this.gundamMetal : (int?)null; } }
    private bool ShouldSerializegundamMetal() { return gundamMetalSpecified; }
    private void ResetgundamMetal() { gundamMetalSpecified = false; }

    private int? _headframe;
    [ProtoMember(19, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    public int headframe { get { return _headframe ?? default(int); } set { _headframe = value; } }
    [XmlIgnore, Browsable(false)]
    public bool headframeSpecified { get { return _headframe != null; } set { if (value == (_headframe == null)) _headframe = value ? this.headframe : (int?)null; } }
    private bool ShouldSerializeheadframe() { return headframeSpecified; }
    private void Resetheadframe() { headframeSpecified = false; }

    private int? _is_active;
    [ProtoMember(20, IsRequired = false, Name=@"is_active", DataFormat = DataFormat.TwosComplement)]
    public int is_active { get { return _is_active ?? default(int); } set { _is_active = value; } }
    [XmlIgnore, Browsable(false)]
    public bool is_activeSpecified { get { return _is_active != null; } set { if (value == (_is_active == null)) _is_active = value ? this.is_active : (int?)null; } }
    private bool ShouldSerializeis_active() { return is_activeSpecified; }
    private void Resetis_active() { is_activeSpecified = false; }

    private bool? _is_comment;
    [ProtoMember(21, IsRequired = false, Name=@"is_comment", DataFormat = DataFormat.Default)]
    public bool is_comment { get { return _is_comment ?? false; } set { _is_comment = value; } }
    [XmlIgnore, Browsable(false)]
    public bool is_commentSpecified { get { return _is_comment != null; } set { if (value == (_is_comment == null)) _is_comment = value ? this.is_comment : (bool?)null; } }
    private bool ShouldSerializeis_comment() { return is_commentSpecified; }
    private void Resetis_comment() { is_commentSpecified = false; }

    private bool? _is_facebook_gift;
    [ProtoMember(22, IsRequired = false, Name=@"is_facebook_gift", DataFormat = DataFormat.Default)]
    public bool is_facebook_gift { get { return _is_facebook_gift ?? false; } set { _is_facebook_gift = value; } }
    [XmlIgnore, Browsable(false)]
    public bool is_facebook_giftSpecified { get { return _is_facebook_gift != null; } set { if (value == (_is_facebook_gift == null)) _is_facebook_gift = value ? this.is_facebook_gift : (bool?)null; } }
    private bool ShouldSerializeis_facebook_gift() { return is_facebook_giftSpecified; }
    private void Resetis_facebook_gift() { is_facebook_giftSpecified = false; }

    private int? _jade;
    [ProtoMember(23, IsRequired = false, Name=@"jade", DataFormat = DataFormat.TwosComplement)]
    public int jade { get { return _jade ?? default(int); } set { _jade = value; } }
    [XmlIgnore, Browsable(false)]
    public bool jadeSpecified { get { return _jade != null; } set { if (value == (_jade == null)) _jade = value ? this.jade : (int?)null; } }
    private bool ShouldSerializejade() { return jadeSpecified; }
    private void Resetjade() { jadeSpecified = false; }

    private int? _level;
    [ProtoMember(24, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level { get { return _level ?? default(int); } set { _level = value; } }
    [XmlIgnore, Browsable(false)]
    public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private int? _login_reward_can_receive_id;
    [ProtoMember(25, IsRequired = false, Name=@"login_reward_can_receive_id", DataFormat = DataFormat.TwosComplement)]
    public int login_reward_can_receive_id { get { return _login_reward_can_receive_id ?? default(int); } set { _login_reward_can_receive_id = value; } }
    [XmlIgnore, Browsable(false)]
    public bool login_reward_can_receive_idSpecified { get { return _login_reward_can_receive_id != null; } set { if (value == (_login_reward_can_receive_id == null)) _login_reward_can_receive_id = value ? this.login_reward_can_receive_id : (int?)null; } }
    private bool ShouldSerializelogin_reward_can_receive_id() { return login_reward_can_receive_idSpecified; }
    private void Resetlogin_reward_can_receive_id() { login_reward_can_receive_idSpecified = false; }

    private int? _login_reward_next_receive_need_day;
    [ProtoMember(26, IsRequired = false, Name=@"login_reward_next_receive_need_day", DataFormat = DataFormat.TwosComplement)]
    public int login_reward_next_receive_need_day { get { return _login_reward_next_receive_need_day ?? default(int); } set { _login_reward_next_receive_need_day = value; } }
    [XmlIgnore, Browsable(false)]
    public bool login_reward_next_receive_need_daySpecified { get { return _login_reward_next_receive_need_day != null; } set { if (value == (_login_reward_next_receive_need_day == null)) _login_reward_next_receive_need_day = value ? this.login_reward_next_receive_need_day : (int?)null; } }
    private bool ShouldSerializelogin_reward_next_receive_need_day() { return login_reward_next_receive_need_daySpecified; }
    private void Resetlogin_reward_next_receive_need_day() { login_reward_next_receive_need_daySpecified = false; }

    private int? _manuSingleNum;
    [ProtoMember(27, IsRequired = false, Name=@"manuSingleNum", DataFormat = DataFormat.TwosComplement)]
    public int manuSingleNum { get { return _manuSingleNum ?? default(int); } set { _manuSingleNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool manuSingleNumSpecified { get { return _manuSingleNum != null; } set { if (value == (_manuSingleNum == null)) _manuSingleNum = value ? this.manuSingleNum : (int?)null; } }
    private bool ShouldSerializemanuSingleNum() { return manuSingleNumSpecified; }
    private void ResetmanuSingleNum() { manuSingleNumSpecified = false; }

    private int? _manuTenNum;
    [ProtoMember(28, IsRequired = false, Name=@"manuTenNum", DataFormat = DataFormat.TwosComplement)]
    public int manuTenNum { get { return _manuTenNum ?? default(int); } set { _manuTenNum = value; } }
    [XmlIgnore, Browsable(false)]
    public bool manuTenNumSpecified { get { return _manuTenNum != null; } set { if (value == (_manuTenNum == null)) _manuTenNum = value ? this.manuTenNum : (int?)null; } }
    private bool ShouldSerializemanuTenNum() { return manuTenNumSpecified; }
    private void ResetmanuTenNum() { manuTenNumSpecified = false; }

    private int? _monthCardDays;
    [ProtoMember(29, IsRequired = false, Name=@"monthCardDays", DataFormat = DataFormat.TwosComplement)]
    public int monthCardDays { get { return _monthCardDays ?? default(int); } set { _monthCardDays = value; } }
    [XmlIgnore, Browsable(false)]
    public bool monthCardDaysSpecified { get { return _monthCardDays != null; } set { if (value == (_monthCardDays == null)) _monthCardDays = value ? this.monthCardDays : (int?)null; } }
    private bool ShouldSerializemonthCardDays() { return monthCardDaysSpecified; }
    private void ResetmonthCardDays() { monthCardDaysSpecified = false; }

    private int? _monthCardId;
    [ProtoMember(30, IsRequired = false, Name=@"monthCardId", DataFormat = DataFormat.TwosComplement)]
    public int monthCardId { get { return _monthCardId ?? default(int); } set { _monthCardId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool monthCardIdSpecified { get { return _monthCardId != null; } set { if (value == (_monthCardId == null)) _monthCardId = value ? this.monthCardId : (int?)null; } }
    private bool ShouldSerializemonthCardId() { return monthCardIdSpecified; }
    private void ResetmonthCardId() { monthCardIdSpecified = false; }

    private int? _monthCardRec;
    [ProtoMember(31, IsRequired = false, Name=@"monthCardRec", DataFormat = DataFormat.TwosComplement)]
    public int monthCardRec { get { return _monthCardRec ?? default(int); } set { _monthCardRec = value; } }
    [XmlIgnore, Browsable(false)]
    public bool monthCardRecSpecified { get { return _monthCardRec != null; } set { if (value == (_monthCardRec == null)) _monthCardRec = value ? this.monthCardRec : (int?)null; } }
    private bool ShouldSerializemonthCardRec() { return monthCardRecSpecified; }
    private void ResetmonthCardRec() { monthCardRecSpecified = false; }

    private string _nickname;
    [ProtoMember(32, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    public string nickname { get { return _nickname ?? ""; } set { _nickname = value; } }
    [XmlIgnore, Browsable(false)]
    public bool nicknameSpecified { get { return _nickname != null; } set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; } }
    private bool ShouldSerializenickname() { return nicknameSpecified; }
    private void Resetnickname() { nicknameSpecified = false; }

    private int? _onlineId;
    [ProtoMember(33, IsRequired = false, Name=@"onlineId", DataFormat = DataFormat.TwosComplement)]
    public int onlineId { get { return _onlineId ?? default(int); } set { _onlineId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool onlineIdSpecified { get { return _onlineId != null; } set { if (value == (_onlineId == null)) _onlineId = value ? this.onlineId : (int?)null; } }
    private bool ShouldSerializeonlineId() { return onlineIdSpecified; }
    private void ResetonlineId() { onlineIdSpecified = false; }

    private int _onlineLeftSecs = default(int);
    [ProtoMember(34, IsRequired = false, Name=@"onlineLeftSecs", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int onlineLeftSecs { get { return _onlineLeftSecs; } set { _onlineLeftSecs = value; } }

    private int? _signInBuDays;
    [ProtoMember(35, IsRequired = false, Name=@"signInBuDays", DataFormat = DataFormat.TwosComplement)]
    public int signInBuDays { get { return _signInBuDays ?? default(int); } set { _signInBuDays = value; } }
    [XmlIgnore, Browsable(false)]
    public bool signInBuDaysSpecified { get { return _signInBuDays != null; } set { if (value == (_signInBuDays == null)) _signInBuDays = value ? this.signInBuDays : (int?)null; } }
    private bool ShouldSerializesignInBuDays() { return signInBuDaysSpecified; }
    private void ResetsignInBuDays() { signInBuDaysSpecified = false; }

    private int? _signInDays;
    [ProtoMember(36, IsRequired = false, Name=@"signInDays", DataFormat = DataFormat.TwosComplement)]
    public int signInDays { get { return _signInDays ?? default(int); } set { _signInDays = value; } }
    [XmlIgnore, Browsable(false)]
    public bool signInDaysSpecified { get { return _signInDays != null; } set { if (value == (_signInDays == null)) _signInDays = value ? this.signInDays : (int?)null; } }
    private bool ShouldSerializesignInDays() { return signInDaysSpecified; }
    private void ResetsignInDays() { signInDaysSpecified = false; }

    private int? _signInTodayBuDaysYet;
    [ProtoMember(37, IsRequired = false, Name=@"signInTodayBuDaysYet", DataFormat = DataFormat.TwosComplement)]
    public int signInTodayBuDaysYet { get { return _signInTodayBuDaysYet ?? default(int); } set { _signInTodayBuDaysYet = value; } }
    [XmlIgnore, Browsable(false)]
    public bool signInTodayBuDaysYetSpecified { get { return _signInTodayBuDaysYet != null; } set { if (value == (_signInTodayBuDaysYet == null)) _signInTodayBuDaysYet = value ? this.signInTodayBuDaysYet : (int?)null; } }
    private bool ShouldSerializesignInTodayBuDaysYet() { return signInTodayBuDaysYetSpecified; }
    private void ResetsignInTodayBuDaysYet() { signInTodayBuDaysYetSpecified = false; }

    private bool? _signIned;
    [ProtoMember(38, IsRequired = false, Name=@"signIned", DataFormat = DataFormat.Default)]
    public bool signIned { get { return _signIned ?? false; } set { _signIned = value; } }
    [XmlIgnore, Browsable(false)]
    public bool signInedSpecified { get { return _signIned != null; } set { if (value == (_signIned == null)) _signIned = value ? this.signIned : (bool?)null; } }
    private bool ShouldSerializesignIned() { return signInedSpecified; }
    private void ResetsignIned() { signInedSpecified = false; }

    private readonly List<ArenaUnit> _tower = new List<ArenaUnit>();
    [ProtoMember(39, Name=@"tower", DataFormat = DataFormat.Default)]
    public List<ArenaUnit> tower { get { return _tower; } }

    private int? _union_donate;
    [ProtoMember(40, IsRequired = false, Name=@"union_donate", DataFormat = DataFormat.TwosComplement)]
    public int union_donate { get { return _union_donate ?? default(int); } set { _union_donate = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_donateSpecified { get { return _union_donate != null; } set { if (value == (_union_donate == null)) _union_donate = value ? this.union_donate : (int?)null; } }
    private bool ShouldSerializeunion_donate() { return union_donateSpecified; }
    private void Resetunion_donate() { union_donateSpecified = false; }

    private long? _union_id;
    [ProtoMember(41, IsRequired = false, Name=@"union_id", DataFormat = DataFormat.TwosComplement)]
    public long union_id { get { return _union_id ?? default(long); } set { _union_id = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_idSpecified { get { return _union_id != null; } set { if (value == (_union_id == null)) _union_id = value ? this.union_id : (long?)null; } }
    private bool ShouldSerializeunion_id() { return union_idSpecified; }
    private void Resetunion_id() { union_idSpecified = false; }

    private int? _union_job;
    [ProtoMember(42, IsRequired = false, Name=@"union_job", DataFormat = DataFormat.TwosComplement)]
    public int union_job { get { return _union_job ?? default(int); } set { _union_job = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_jobSpecified { get { return _union_job != null; } set { if (value == (_union_job == null)) _union_job = value ? this.union_job : (int?)null; } }
    private bool ShouldSerializeunion_job() { return union_jobSpecified; }
    private void Resetunion_job() { union_jobSpecified = false; }

    private int? _union_last_diamond_donate_time;
    [ProtoMember(43, IsRequired = false, Name=@"union_last_diamond_donate_time", DataFormat = DataFormat.TwosComplement)]
    public int union_last_diamond_donate_time { get { return _union_last_diamond_donate_time ?? default(int); } set { _union_last_diamond_donate_time = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_last_diamond_donate_timeSpecified { get { return _union_last_diamond_donate_time != null; } set { if (value == (_union_last_diamond_donate_time == null)) _union_last_diamond_donate_time = value ? this.union_last_diamond_donate_time : (int?)null; } }
    private bool ShouldSerializeunion_last_diamond_donate_time() { return union_last_diamond_donate_timeSpecified; }
    private void Resetunion_last_diamond_donate_time() { union_last_diamond_donate_timeSpecified = false; }

    private int? _union_last_gold_donate_time;
    [ProtoMember(44, IsRequired = false, Name=@"union_last_gold_donate_time", DataFormat = DataFormat.TwosComplement)]
    public int union_last_gold_donate_time { get { return _union_last_gold_donate_time ?? default(int); } set { _union_last_gold_donate_time = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_last_gold_donate_timeSpecified { get { return _union_last_gold_donate_time != null; } set { if (value == (_union_last_gold_donate_time == null)) _union_last_gold_donate_time = value ? this.union_last_gold_donate_time : (int?)null; } }
    private bool ShouldSerializeunion_last_gold_donate_time() { return union_last_gold_donate_timeSpecified; }
    private void Resetunion_last_gold_donate_time() { union_last_gold_donate_timeSpecified = false; }

    private int? _union_money;
    [ProtoMember(45, IsRequired = false, Name=@"union_money", DataFormat = DataFormat.TwosComplement)]
    public int union_money { get { return _union_money ?? default(int); } set { _union_money = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_moneySpecified { get { return _union_money != null; } set { if (value == (_union_money == null)) _union_money = value ? this.union_money : (int?)null; } }
    private bool ShouldSerializeunion_money() { return union_moneySpecified; }
    private void Resetunion_money() { union_moneySpecified = false; }

    private string _union_name;
    [ProtoMember(46, IsRequired = false, Name=@"union_name", DataFormat = DataFormat.Default)]
    public string union_name { get { return _union_name ?? ""; } set { _union_name = value; } }
    [XmlIgnore, Browsable(false)]
    public bool union_nameSpecified { get { return _union_name != null; } set { if (value == (_union_name == null)) _union_name = value ? this.union_name : (string)null; } }
    private bool ShouldSerializeunion_name() { return union_nameSpecified; }
    private void Resetunion_name() { union_nameSpecified = false; }

    private int? _vipExp;
    [ProtoMember(47, IsRequired = false, Name=@"vipExp", DataFormat = DataFormat.TwosComplement)]
    public int vipExp { get { return _vipExp ?? default(int); } set { _vipExp = value; } }
    [XmlIgnore, Browsable(false)]
    public bool vipExpSpecified { get { return _vipExp != null; } set { if (value == (_vipExp == null)) _vipExp = value ? this.vipExp : (int?)null; } }
    private bool ShouldSerializevipExp() { return vipExpSpecified; }
    private void ResetvipExp() { vipExpSpecified = false; }

    private int? _vipLv;
    [ProtoMember(48, IsRequired = false, Name=@"vipLv", DataFormat = DataFormat.TwosComplement)]
    public int vipLv { get { return _vipLv ?? default(int); } set { _vipLv = value; } }
    [XmlIgnore, Browsable(false)]
    public bool vipLvSpecified { get { return _vipLv != null; } set { if (value == (_vipLv == null)) _vipLv = value ? this.vipLv : (int?)null; } }
    private bool ShouldSerializevipLv() { return vipLvSpecified; }
    private void ResetvipLv() { vipLvSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheShip")]
  public partial class CacheShip : IExtensible
  {
    public CacheShip() {}

    private int? _durable;
    [ProtoMember(1, IsRequired = false, Name=@"durable", DataFormat = DataFormat.TwosComplement)]
    public int durable { get { return _durable ?? default(int); } set { _durable = value; } }
    [XmlIgnore, Browsable(false)]
    public bool durableSpecified { get { return _durable != null; } set { if (value == (_durable == null)) _durable = value ? this.durable : (int?)null; } }
    private bool ShouldSerializedurable() { return durableSpecified; }
    private void Resetdurable() { durableSpecified = false; }

    private readonly List<long> _equipId = new List<long>();
    [ProtoMember(2, Name=@"equipId", DataFormat = DataFormat.TwosComplement)]
    public List<long> equipId { get { return _equipId; } }

    private long _id = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int? _level;
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level { get { return _level ?? default(int); } set { _level = value; } }
    [XmlIgnore, Browsable(false)]
    public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private int? _onBattle;
    [ProtoMember(5, IsRequired = false, Name=@"onBattle", DataFormat = DataFormat.TwosComplement)]
    public int onBattle { get { return _onBattle ?? default(int); } set { _onBattle = value; } }
    [XmlIgnore, Browsable(false)]
    public bool onBattleSpecified { get { return _onBattle != null; } set { if (value == (_onBattle == null)) _onBattle = value ? this.onBattle : (int?)null; } }
    private bool ShouldSerializeonBattle() { return onBattleSpecified; }
    private void ResetonBattle() { onBattleSpecified = false; }

    private int? _onExpedition;
    [ProtoMember(6, IsRequired = false, Name=@"onExpedition", DataFormat = DataFormat.TwosComplement)]
    public int onExpedition { get { return _onExpedition ?? default(int); } set { _onExpedition = value; } }
    [XmlIgnore, Browsable(false)]
    public bool onExpeditionSpecified { get { return _onExpedition != null; } set { if (value == (_onExpedition == null)) _onExpedition = value ? this.onExpedition : (int?)null; } }
    private bool ShouldSerializeonExpedition() { return onExpeditionSpecified; }
    private void ResetonExpedition() { onExpeditionSpecified = false; }

    private int? _shipId;
    [ProtoMember(7, IsRequired = false, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
    public int shipId { get { return _shipId ?? default(int); } set { _shipId = value; } }
    [XmlIgnore, Browsable(false)]
    public bool shipIdSpecified { get { return _shipId != null; } set { if (value == (_shipId == null)) _shipId = value ? this.shipId : (int?)null; } }
    private bool ShouldSerializeshipId() { return shipIdSpecified; }
    private void ResetshipId() { shipIdSpecified = false; }

    private readonly List<int> _skillFieldUnlock = new List<int>();
    [ProtoMember(8, Name=@"skillFieldUnlock", DataFormat = DataFormat.TwosComplement)]
    public List<int> skillFieldUnlock { get { return _skillFieldUnlock; } }

    private readonly List<long> _skillId = new List<long>();
    [ProtoMember(9, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
    public List<long> skillId { get { return _skillId; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheShipSkill")]
  public partial class CacheShipSkill : IExtensible
  {
    public CacheShipSkill() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _skillId = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int skillId { get { return _skillId; } set { _skillId = value; } }

    private int? _skillLv;
    [ProtoMember(3, IsRequired = false, Name=@"skillLv", DataFormat = DataFormat.TwosComplement)]
    public int skillLv { get { return _skillLv ?? default(int); } set { _skillLv = value; } }
    [XmlIgnore, Browsable(false)]
    public bool skillLvSpecified { get { return _skillLv != null; } set { if (value == (_skillLv == null)) _skillLv = value ? this.skillLv : (int?)null; } }
    private bool ShouldSerializeskillLv() { return skillLvSpecified; }
    private void ResetskillLv() { skillLvSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CacheUnit")]
  public partial class CacheUnit : IExtensible
  {
    public CacheUnit() {}

    private CacheEctype _ectype = null;
    [ProtoMember(1, IsRequired = false, Name=@"ectype", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheEctype ectype { get { return _ectype; } set { _ectype = value; } }

    private CacheExpedition _expedition = null;
    [ProtoMember(2, IsRequired = false, Name=@"expedition", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheExpedition expedition { get { return _expedition; } set { _expedition = value; } }

    private CacheItem _item = null;
    [ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheItem item { get { return _item; } set { _item = value; } }

    private int _optType = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"optType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int optType { get { return _optType; } set { _optType = value; } }

    private CacheReddot _reddot = null;
    [ProtoMember(5, IsRequired = false, Name=@"reddot", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheReddot reddot { get { return _reddot; } set { _reddot = value; } }

    private CacheRoler _roler = null;
    [ProtoMember(6, IsRequired = false, Name=@"roler", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheRoler roler { get { return _roler; } set { _roler = value; } }

    private CacheShip _ship = null;
    [ProtoMember(7, IsRequired = false, Name=@"ship", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheShip ship { get { return _ship; } set { _ship = value; } }

    private CacheItem _shipEquipItem = null;
    [ProtoMember(8, IsRequired = false, Name=@"shipEquipItem", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheItem shipEquipItem { get { return _shipEquipItem; } set { _shipEquipItem = value; } }

    private CacheShipSkill _shipskill = null;
    [ProtoMember(9, IsRequired = false, Name=@"shipskill", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheShipSkill shipskill { get { return _shipskill; } set { _shipskill = value; } }

    private CacheSoul _soul = null;
    [ProtoMember(10, IsRequired = false, Name=@"soul", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CacheSoul soul { get { return _soul; } set { _soul = value; } }

    private TaskCompleteTip _taskCompleteTip = null;
    [ProtoMember(11, IsRequired = false, Name=@"taskCompleteTip", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TaskCompleteTip taskCompleteTip { get { return _taskCompleteTip; } set { _taskCompleteTip = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TaskCompleteTip")]
  public partial class TaskCompleteTip : IExtensible
  {
    public TaskCompleteTip() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
