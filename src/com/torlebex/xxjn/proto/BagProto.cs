using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  public partial class CommonReward
  {
    [ProtoContract(Name=@"Drop_Type")]
    public enum Drop_Type
    {
      [ProtoEnum(Name=@"Drop_Item", Value=0)]
      Drop_Item = 0,

      [ProtoEnum(Name=@"Drop_Equip", Value=3)]
      Drop_Equip = 3
    }
  }

  [Serializable, ProtoContract(Name=@"EquipStoneTransformRequest")]
  public partial class EquipStoneTransformRequest : IExtensible
  {
    public EquipStoneTransformRequest() {}

    private long _bid_before = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"bid_before", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long bid_before { get { return _bid_before; } set { _bid_before = value; } }

    private int _id_after = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"id_after", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id_after { get { return _id_after; } set { _id_after = value; } }

    private int _num = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SellItemRequest")]
  public partial class SellItemRequest : IExtensible
  {
    public SellItemRequest() {}

    private readonly List<SellItemUnit> _item = new List<SellItemUnit>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<SellItemUnit> item { get { return _item; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SellItemUnit")]
  public partial class SellItemUnit : IExtensible
  {
    public SellItemUnit() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UseEnergyDrugRequest")]
  public partial class UseEnergyDrugRequest : IExtensible
  {
    public UseEnergyDrugRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UseEnergyDrugResponse")]
  public partial class UseEnergyDrugResponse : IExtensible
  {
    public UseEnergyDrugResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private CommonReward _reward = null;
    [ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CommonReward reward { get { return _reward; } set { _reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UseItemRequest")]
  public partial class UseItemRequest : IExtensible
  {
    public UseItemRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int num { get { return _num; } set { _num = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"UseItemResponse")]
  public partial class UseItemResponse : IExtensible
  {
    public UseItemResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private CommonReward _reward = null;
    [ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public CommonReward reward { get { return _reward; } set { _reward = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
