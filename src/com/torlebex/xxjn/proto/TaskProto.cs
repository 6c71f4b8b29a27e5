using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetFreeEnergyRequest")]
  public partial class GetFreeEnergyRequest : IExtensible
  {
    public GetFreeEnergyRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFreeEnergyResponse")]
  public partial class GetFreeEnergyResponse : IExtensible
  {
    public GetFreeEnergyResponse() {}

    private int _leftSeconds = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

    private string _nextAt = "";
    [ProtoMember(2, IsRequired = false, Name=@"nextAt", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nextAt { get { return _nextAt; } set { _nextAt = value; } }

    private int _reced = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"reced", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reced { get { return _reced; } set { _reced = value; } }

    private int _tmZone = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"tmZone", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tmZone { get { return _tmZone; } set { _tmZone = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTaskListRequest")]
  public partial class GetTaskListRequest : IExtensible
  {
    public GetTaskListRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetTaskListResponse")]
  public partial class GetTaskListResponse : IExtensible
  {
    public GetTaskListResponse() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private readonly List<TaskUnit> _unit = new List<TaskUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<TaskUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecFreeEnergyRequest")]
  public partial class RecFreeEnergyRequest : IExtensible
  {
    public RecFreeEnergyRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecTaskRequest")]
  public partial class RecTaskRequest : IExtensible
  {
    public RecTaskRequest() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _type = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecTaskResponse")]
  public partial class RecTaskResponse : IExtensible
  {
    public RecTaskResponse() {}

    private CommonReward _reward = null;
    [ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CommonReward reward { get { return _reward; } set { _reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SignInRequest")]
  public partial class SignInRequest : IExtensible
  {
    public SignInRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SignInResponse")]
  public partial class SignInResponse : IExtensible
  {
    public SignInResponse() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"TaskUnit")]
  public partial class TaskUnit : IExtensible
  {
    public TaskUnit() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _max_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"max_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int max_num { get { return _max_num; } set { _max_num = value; } }

    private int _num = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
