using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BindingGoogleOrFBRequest")]
  public partial class BindingGoogleOrFBRequest : IExtensible
  {
    public BindingGoogleOrFBRequest() {}

    private string _binding_id = "";
    [ProtoMember(1, IsRequired = false, Name=@"binding_id", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string binding_id { get { return _binding_id; } set { _binding_id = value; } }

    private int _binding_type = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"binding_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int binding_type { get { return _binding_type; } set { _binding_type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyEnergyRequest")]
  public partial class BuyEnergyRequest : IExtensible
  {
    public BuyEnergyRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyEnergyResponse")]
  public partial class BuyEnergyResponse : IExtensible
  {
    public BuyEnergyResponse() {}

    private int _num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyGoldRequest")]
  public partial class BuyGoldRequest : IExtensible
  {
    public BuyGoldRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyGoldResponse")]
  public partial class BuyGoldResponse : IExtensible
  {
    public BuyGoldResponse() {}

    private int _multi = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"multi", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int multi { get { return _multi; } set { _multi = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeAvatarRequest")]
  public partial class ChangeAvatarRequest : IExtensible
  {
    public ChangeAvatarRequest() {}

    private int _headframe = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headframe { get { return _headframe; } set { _headframe = value; } }

    private long _rsId = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rsId { get { return _rsId; } set { _rsId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeNameRequest")]
  public partial class ChangeNameRequest : IExtensible
  {
    public ChangeNameRequest() {}

    private string _nickname = "";
    [ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nickname { get { return _nickname; } set { _nickname = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChangeNameResponse")]
  public partial class ChangeNameResponse : IExtensible
  {
    public ChangeNameResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CreateRoleRequest")]
  public partial class CreateRoleRequest : IExtensible
  {
    public CreateRoleRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetHeadframesRequest")]
  public partial class GetHeadframesRequest : IExtensible
  {
    public GetHeadframesRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetHeadframesResponse")]
  public partial class GetHeadframesResponse : IExtensible
  {
    public GetHeadframesResponse() {}

    private readonly List<TaskUnit> _unit = new List<TaskUnit>();
    [ProtoMember(1, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<TaskUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LoginRequest")]
  public partial class LoginRequest : IExtensible
  {
    public LoginRequest() {}

    private string _token = "";
    [ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string token { get { return _token; } set { _token = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LoginResponse")]
  public partial class LoginResponse : IExtensible
  {
    public LoginResponse() {}

    private Player _player = null;
    [ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Player player { get { return _player; } set { _player = value; } }

    private string _token = "";
    [ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string token { get { return _token; } set { _token = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Player")]
  public partial class Player : IExtensible
  {
    public Player() {}

    private long _playerId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long playerId { get { return _playerId; } set { _playerId = value; } }

    private string _user = "";
    [ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string user { get { return _user; } set { _user = value; } }

    private readonly List<RoleUnit> _roler_lst = new List<RoleUnit>();
    [ProtoMember(3, Name=@"roler_lst", DataFormat = DataFormat.Default)]
    public List<RoleUnit> roler_lst { get { return _roler_lst; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RoleRequest")]
  public partial class RoleRequest : IExtensible
  {
    public RoleRequest() {}

    private long _rolerId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"rolerId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rolerId { get { return _rolerId; } set { _rolerId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RoleUnit")]
  public partial class RoleUnit : IExtensible
  {
    public RoleUnit() {}

    private int _level = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private long _role_id = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long role_id { get { return _role_id; } set { _role_id = value; } }

    private string _role_name = "";
    [ProtoMember(3, IsRequired = false, Name=@"role_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string role_name { get { return _role_name; } set { _role_name = value; } }

    private string _server_name = "";
    [ProtoMember(4, IsRequired = false, Name=@"server_name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string server_name { get { return _server_name; } set { _server_name = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Roler")]
  public partial class Roler : IExtensible
  {
    public Roler() {}

    private readonly List<NotifyActivity> _activity = new List<NotifyActivity>();
    [ProtoMember(1, Name=@"activity", DataFormat = DataFormat.Default)]
    public List<NotifyActivity> activity { get { return _activity; } }

    private string _chapterStarRec = "";
    [ProtoMember(2, IsRequired = false, Name=@"chapterStarRec", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string chapterStarRec { get { return _chapterStarRec; } set { _chapterStarRec = value; } }

    private bool _first_recharge_gift = false;
    [ProtoMember(3, IsRequired = false, Name=@"first_recharge_gift", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool first_recharge_gift { get { return _first_recharge_gift; } set { _first_recharge_gift = value; } }

    private int _growFundBought = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"growFundBought", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int growFundBought { get { return _growFundBought; } set { _growFundBought = value; } }

    private string _growFundRec = "";
    [ProtoMember(5, IsRequired = false, Name=@"growFundRec", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string growFundRec { get { return _growFundRec; } set { _growFundRec = value; } }

    private int _guideStep = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"guideStep", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guideStep { get { return _guideStep; } set { _guideStep = value; } }

    private bool _is_first_recharge = false;
    [ProtoMember(7, IsRequired = false, Name=@"is_first_recharge", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_first_recharge { get { return _is_first_recharge; } set { _is_first_recharge = value; } }

    private NotifyOperationActivity _is_open_operation_activity = null;
    [ProtoMember(8, IsRequired = false, Name=@"is_open_operation_activity", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public NotifyOperationActivity is_open_operation_activity { get { return _is_open_operation_activity; } set { _is_open_operation_activity = value; } }

    private bool _is_overflow_gift = false;
    [ProtoMember(9, IsRequired = false, Name=@"is_overflow_gift", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_overflow_gift { get { return _is_overflow_gift; } set { _is_overflow_gift = value; } }

    private bool _is_recharge_gift_open = false;
    [ProtoMember(10, IsRequired = false, Name=@"is_recharge_gift_open", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool is_recharge_gift_open { get { return _is_recharge_gift_open; } set { _is_recharge_gift_open = value; } }

    private long _rolerId = default(long);
    [ProtoMember(11, IsRequired = false, Name=@"rolerId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rolerId { get { return _rolerId; } set { _rolerId = value; } }

    private string _vipGiftBought = "";
    [ProtoMember(12, IsRequired = false, Name=@"vipGiftBought", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string vipGiftBought { get { return _vipGiftBought; } set { _vipGiftBought = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SaveGuideStepRequest")]
  public partial class SaveGuideStepRequest : IExtensible
  {
    public SaveGuideStepRequest() {}

    private int _guideSkip = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"guideSkip", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guideSkip { get { return _guideSkip; } set { _guideSkip = value; } }

    private int _guideStep = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"guideStep", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guideStep { get { return _guideStep; } set { _guideStep = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UseCdkeyRequest")]
  public partial class UseCdkeyRequest : IExtensible
  {
    public UseCdkeyRequest() {}

    private string _cdkey = "";
    [ProtoMember(1, IsRequired = false, Name=@"cdkey", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string cdkey { get { return _cdkey; } set { _cdkey = value; } }

    private int _platform = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int platform { get { return _platform; } set { _platform = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
