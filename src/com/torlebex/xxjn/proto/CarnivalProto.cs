using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalEctypePassRequest")]
  public partial class CarnivalEctypePassRequest : IExtensible
  {
    public CarnivalEctypePassRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEctypePassResponse")]
  public partial class CarnivalEctypePassResponse : IExtensible
  {
    public CarnivalEctypePassResponse() {}

    private readonly List<EctypePass> _ectype_pass_lst = new List<EctypePass>();
    [ProtoMember(1, Name=@"ectype_pass_lst", DataFormat = DataFormat.Default)]
    public List<EctypePass> ectype_pass_lst { get { return _ectype_pass_lst; } }

    private int _has_reward = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEctypePassRewardRequest")]
  public partial class CarnivalEctypePassRewardRequest : IExtensible
  {
    public CarnivalEctypePassRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEctypePassRewardResponse")]
  public partial class CarnivalEctypePassRewardResponse : IExtensible
  {
    public CarnivalEctypePassRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipQualityRequest")]
  public partial class CarnivalEquipQualityRequest : IExtensible
  {
    public CarnivalEquipQualityRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipQualityResponse")]
  public partial class CarnivalEquipQualityResponse : IExtensible
  {
    public CarnivalEquipQualityResponse() {}

    private readonly List<EquipQuality> _equip_quality = new List<EquipQuality>();
    [ProtoMember(1, Name=@"equip_quality", DataFormat = DataFormat.Default)]
    public List<EquipQuality> equip_quality { get { return _equip_quality; } }

    private int _has_reward = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipQualityRewardRequest")]
  public partial class CarnivalEquipQualityRewardRequest : IExtensible
  {
    public CarnivalEquipQualityRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipQualityRewardResponse")]
  public partial class CarnivalEquipQualityRewardResponse : IExtensible
  {
    public CarnivalEquipQualityRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipStrengthRequest")]
  public partial class CarnivalEquipStrengthRequest : IExtensible
  {
    public CarnivalEquipStrengthRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipStrengthResponse")]
  public partial class CarnivalEquipStrengthResponse : IExtensible
  {
    public CarnivalEquipStrengthResponse() {}

    private readonly List<EquipStrength> _equip_strength = new List<EquipStrength>();
    [ProtoMember(1, Name=@"equip_strength", DataFormat = DataFormat.Default)]
    public List<EquipStrength> equip_strength { get { return _equip_strength; } }

    private int _has_reward = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipStrengthRewardRequest")]
  public partial class CarnivalEquipStrengthRewardRequest : IExtensible
  {
    public CarnivalEquipStrengthRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalEquipStrengthRewardResponse")]
  public partial class CarnivalEquipStrengthRewardResponse : IExtensible
  {
    public CarnivalEquipStrengthRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalExpeditionRequest")]
  public partial class CarnivalExpeditionRequest : IExtensible
  {
    public CarnivalExpeditionRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalExpeditionResponse")]
  public partial class CarnivalExpeditionResponse : IExtensible
  {
    public CarnivalExpeditionResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalExpeditionRewardRequest")]
  public partial class CarnivalExpeditionRewardRequest : IExtensible
  {
    public CarnivalExpeditionRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalExpeditionRewardResponse")]
  public partial class CarnivalExpeditionRewardResponse : IExtensible
  {
    public CarnivalExpeditionRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalFinalRequest")]
  public partial class CarnivalFinalRequest : IExtensible
  {
    public CarnivalFinalRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalFinalResponse")]
  public partial class CarnivalFinalResponse : IExtensible
  {
    public CarnivalFinalResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private int _score = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score { get { return _score; } set { _score = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalFinalRewardRequest")]
  public partial class CarnivalFinalRewardRequest : IExtensible
  {
    public CarnivalFinalRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalFinalRewardResponse")]
  public partial class CarnivalFinalRewardResponse : IExtensible
  {
    public CarnivalFinalRewardResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalForcesWarWinRequest")]
  public partial class CarnivalForcesWarWinRequest : IExtensible
  {
    public CarnivalForcesWarWinRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalForcesWarWinResponse")]
  public partial class CarnivalForcesWarWinResponse : IExtensible
  {
    public CarnivalForcesWarWinResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalForcesWarWinRewardRequest")]
  public partial class CarnivalForcesWarWinRewardRequest : IExtensible
  {
    public CarnivalForcesWarWinRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalForcesWarWinRewardResponse")]
  public partial class CarnivalForcesWarWinRewardResponse : IExtensible
  {
    public CarnivalForcesWarWinRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalGetStrengthMaterialRequest")]
  public partial class CarnivalGetStrengthMaterialRequest : IExtensible
  {
    public CarnivalGetStrengthMaterialRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalGetStrengthMaterialResponse")]
  public partial class CarnivalGetStrengthMaterialResponse : IExtensible
  {
    public CarnivalGetStrengthMaterialResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private readonly List<MaterialNum> _material_num = new List<MaterialNum>();
    [ProtoMember(2, Name=@"material_num", DataFormat = DataFormat.Default)]
    public List<MaterialNum> material_num { get { return _material_num; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalHardEctypePassRequest")]
  public partial class CarnivalHardEctypePassRequest : IExtensible
  {
    public CarnivalHardEctypePassRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalHardEctypePassResponse")]
  public partial class CarnivalHardEctypePassResponse : IExtensible
  {
    public CarnivalHardEctypePassResponse() {}

    private readonly List<EctypePass> _ectype_pass_lst = new List<EctypePass>();
    [ProtoMember(1, Name=@"ectype_pass_lst", DataFormat = DataFormat.Default)]
    public List<EctypePass> ectype_pass_lst { get { return _ectype_pass_lst; } }

    private int _has_reward = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalHardEctypePassRewardRequest")]
  public partial class CarnivalHardEctypePassRewardRequest : IExtensible
  {
    public CarnivalHardEctypePassRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalHardEctypePassRewardResponse")]
  public partial class CarnivalHardEctypePassRewardResponse : IExtensible
  {
    public CarnivalHardEctypePassRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalRoleLevelRequest")]
  public partial class CarnivalRoleLevelRequest : IExtensible
  {
    public CarnivalRoleLevelRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalRoleLevelResponse")]
  public partial class CarnivalRoleLevelResponse : IExtensible
  {
    public CarnivalRoleLevelResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private int _role_lv = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"role_lv", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int role_lv { get { return _role_lv; } set { _role_lv = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalRoleLevelRewardRequest")]
  public partial class CarnivalRoleLevelRewardRequest : IExtensible
  {
    public CarnivalRoleLevelRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalRoleLevelRewardResponse")]
  public partial class CarnivalRoleLevelRewardResponse : IExtensible
  {
    public CarnivalRoleLevelRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulQualityRequest")]
  public partial class CarnivalSoulQualityRequest : IExtensible
  {
    public CarnivalSoulQualityRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulQualityResponse")]
  public partial class CarnivalSoulQualityResponse : IExtensible
  {
    public CarnivalSoulQualityResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private readonly List<SoulQuality> _soul_quality = new List<SoulQuality>();
    [ProtoMember(2, Name=@"soul_quality", DataFormat = DataFormat.Default)]
    public List<SoulQuality> soul_quality { get { return _soul_quality; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulQualityRewardRequest")]
  public partial class CarnivalSoulQualityRewardRequest : IExtensible
  {
    public CarnivalSoulQualityRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulQualityRewardResponse")]
  public partial class CarnivalSoulQualityRewardResponse : IExtensible
  {
    public CarnivalSoulQualityRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUnlockRequest")]
  public partial class CarnivalSoulSkillUnlockRequest : IExtensible
  {
    public CarnivalSoulSkillUnlockRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUnlockResponse")]
  public partial class CarnivalSoulSkillUnlockResponse : IExtensible
  {
    public CarnivalSoulSkillUnlockResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private readonly List<SoulSkillUnlock> _soul_skill_unlock = new List<SoulSkillUnlock>();
    [ProtoMember(2, Name=@"soul_skill_unlock", DataFormat = DataFormat.Default)]
    public List<SoulSkillUnlock> soul_skill_unlock { get { return _soul_skill_unlock; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUnlockRewardRequest")]
  public partial class CarnivalSoulSkillUnlockRewardRequest : IExtensible
  {
    public CarnivalSoulSkillUnlockRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUnlockRewardResponse")]
  public partial class CarnivalSoulSkillUnlockRewardResponse : IExtensible
  {
    public CarnivalSoulSkillUnlockRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUpRequest")]
  public partial class CarnivalSoulSkillUpRequest : IExtensible
  {
    public CarnivalSoulSkillUpRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUpRequestRewardRequest")]
  public partial class CarnivalSoulSkillUpRequestRewardRequest : IExtensible
  {
    public CarnivalSoulSkillUpRequestRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUpRequestRewardResponse")]
  public partial class CarnivalSoulSkillUpRequestRewardResponse : IExtensible
  {
    public CarnivalSoulSkillUpRequestRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalSoulSkillUpResponse")]
  public partial class CarnivalSoulSkillUpResponse : IExtensible
  {
    public CarnivalSoulSkillUpResponse() {}

    private int _has_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

    private int _soul_skill_up_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"soul_skill_up_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int soul_skill_up_num { get { return _soul_skill_up_num; } set { _soul_skill_up_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalTowerWinRewardRequest")]
  public partial class CarnivalTowerWinRewardRequest : IExtensible
  {
    public CarnivalTowerWinRewardRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CarnivalTowerWinRewardResponse")]
  public partial class CarnivalTowerWinRewardResponse : IExtensible
  {
    public CarnivalTowerWinRewardResponse() {}

    private ActivityResult _result = ActivityResult.ACTIVITY_SUCCESS;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EctypePass")]
  public partial class EctypePass : IExtensible
  {
    public EctypePass() {}

    private int _can_reward = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"can_reward", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int can_reward { get { return _can_reward; } set { _can_reward = value; } }

    private int _ectype_id = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"ectype_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int ectype_id { get { return _ectype_id; } set { _ectype_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EquipQuality")]
  public partial class EquipQuality : IExtensible
  {
    public EquipQuality() {}

    private int _equip_num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"equip_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int equip_num { get { return _equip_num; } set { _equip_num = value; } }

    private int _quality = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EquipStrength")]
  public partial class EquipStrength : IExtensible
  {
    public EquipStrength() {}

    private int _quality = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private int _strength_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"strength_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int strength_num { get { return _strength_num; } set { _strength_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SoulQuality")]
  public partial class SoulQuality : IExtensible
  {
    public SoulQuality() {}

    private int _quality = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality { get { return _quality; } set { _quality = value; } }

    private int _soul_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"soul_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int soul_num { get { return _soul_num; } set { _soul_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SoulSkillUnlock")]
  public partial class SoulSkillUnlock : IExtensible
  {
    public SoulSkillUnlock() {}

    private int _soul_num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"soul_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int soul_num { get { return _soul_num; } set { _soul_num = value; } }

    private int _unlock_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"unlock_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int unlock_num { get { return _unlock_num; } set { _unlock_num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
