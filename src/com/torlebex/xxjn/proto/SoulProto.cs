using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CreateSoulRequest")]
  public partial class CreateSoulRequest : IExtensible
  {
    public CreateSoulRequest() {}

    private int _soulId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"soulId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int soulId { get { return _soulId; } set { _soulId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FashionSoulRequest")]
  public partial class FashionSoulRequest : IExtensible
  {
    public FashionSoulRequest() {}

    private long _rsId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rsId { get { return _rsId; } set { _rsId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetManuRequest")]
  public partial class GetManuRequest : IExtensible
  {
    public GetManuRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ManuRequest")]
  public partial class ManuRequest : IExtensible
  {
    public ManuRequest() {}

    private int _manuId = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"manuId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int manuId { get { return _manuId; } set { _manuId = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ManuResponse")]
  public partial class ManuResponse : IExtensible
  {
    public ManuResponse() {}

    private readonly List<ItemDrop> _drop = new List<ItemDrop>();
    [ProtoMember(1, Name=@"drop", DataFormat = DataFormat.Default)]
    public List<ItemDrop> drop { get { return _drop; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OneKeyEquipRequest")]
  public partial class OneKeyEquipRequest : IExtensible
  {
    public OneKeyEquipRequest() {}

    private readonly List<long> _equip_db_id = new List<long>();
    [ProtoMember(1, Name=@"equip_db_id", DataFormat = DataFormat.TwosComplement)]
    public List<long> equip_db_id { get { return _equip_db_id; } }

    private long _soulDbId = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OneKeyEquipResponse")]
  public partial class OneKeyEquipResponse : IExtensible
  {
    public OneKeyEquipResponse() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OneKeyStrengthenRequest")]
  public partial class OneKeyStrengthenRequest : IExtensible
  {
    public OneKeyStrengthenRequest() {}

    private long _soulDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OneKeyUninstallRequest")]
  public partial class OneKeyUninstallRequest : IExtensible
  {
    public OneKeyUninstallRequest() {}

    private long _soulDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"OneKeyUninstallResponse")]
  public partial class OneKeyUninstallResponse : IExtensible
  {
    public OneKeyUninstallResponse() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RefactorPreparedRequest")]
  public partial class RefactorPreparedRequest : IExtensible
  {
    public RefactorPreparedRequest() {}

    private long _soulDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RefactorRequest")]
  public partial class RefactorRequest : IExtensible
  {
    public RefactorRequest() {}

    private long _soulDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private int _type = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RefactorResetRequest")]
  public partial class RefactorResetRequest : IExtensible
  {
    public RefactorResetRequest() {}

    private long _soulDbId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RefactorResetResponse")]
  public partial class RefactorResetResponse : IExtensible
  {
    public RefactorResetResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RefactorResponse")]
  public partial class RefactorResponse : IExtensible
  {
    public RefactorResponse() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemouldSoulRequest")]
  public partial class RemouldSoulRequest : IExtensible
  {
    public RemouldSoulRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SoulSkillUpRequest")]
  public partial class SoulSkillUpRequest : IExtensible
  {
    public SoulSkillUpRequest() {}

    private int _skillIdx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"skillIdx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int skillIdx { get { return _skillIdx; } set { _skillIdx = value; } }

    private long _soulId = default(long);
    [ProtoMember(2, IsRequired = false, Name=@"soulId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long soulId { get { return _soulId; } set { _soulId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
