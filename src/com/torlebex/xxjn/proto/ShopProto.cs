using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BuyArenaStoreRequest")]
  public partial class BuyArenaStoreRequest : IExtensible
  {
    public BuyArenaStoreRequest() {}

    private int _pos = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyBlackStoreRequest")]
  public partial class BuyBlackStoreRequest : IExtensible
  {
    public BuyBlackStoreRequest() {}

    private int _pos = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyFistStoreRequest")]
  public partial class BuyFistStoreRequest : IExtensible
  {
    public BuyFistStoreRequest() {}

    private int _pos = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyFistStoreResponse")]
  public partial class BuyFistStoreResponse : IExtensible
  {
    public BuyFistStoreResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyMarsStoreRequest")]
  public partial class BuyMarsStoreRequest : IExtensible
  {
    public BuyMarsStoreRequest() {}

    private int _pos = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"BuyVipGiftRequest")]
  public partial class BuyVipGiftRequest : IExtensible
  {
    public BuyVipGiftRequest() {}

    private int _vipLv = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"vipLv", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vipLv { get { return _vipLv; } set { _vipLv = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetArenaStoreRequest")]
  public partial class GetArenaStoreRequest : IExtensible
  {
    public GetArenaStoreRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetArenaStoreResponse")]
  public partial class GetArenaStoreResponse : IExtensible
  {
    public GetArenaStoreResponse() {}

    private readonly List<StoreItem> _item = new List<StoreItem>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<StoreItem> item { get { return _item; } }

    private int _leftSeconds = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

    private int _refreshNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"refreshNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refreshNum { get { return _refreshNum; } set { _refreshNum = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetBlackStoreRequest")]
  public partial class GetBlackStoreRequest : IExtensible
  {
    public GetBlackStoreRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetBlackStoreResponse")]
  public partial class GetBlackStoreResponse : IExtensible
  {
    public GetBlackStoreResponse() {}

    private readonly List<StoreItem> _item = new List<StoreItem>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<StoreItem> item { get { return _item; } }

    private int _leftSeconds = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

    private int _refreshNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"refreshNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refreshNum { get { return _refreshNum; } set { _refreshNum = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFistStoreRequest")]
  public partial class GetFistStoreRequest : IExtensible
  {
    public GetFistStoreRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFistStoreResponse")]
  public partial class GetFistStoreResponse : IExtensible
  {
    public GetFistStoreResponse() {}

    private readonly List<StoreItem> _item = new List<StoreItem>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<StoreItem> item { get { return _item; } }

    private int _leftSeconds = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

    private int _refreshNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"refreshNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refreshNum { get { return _refreshNum; } set { _refreshNum = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMarsStoreRequest")]
  public partial class GetMarsStoreRequest : IExtensible
  {
    public GetMarsStoreRequest() {}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMarsStoreResponse")]
  public partial class GetMarsStoreResponse : IExtensible
  {
    public GetMarsStoreResponse() {}

    private readonly List<StoreItem> _item = new List<StoreItem>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<StoreItem> item { get { return _item; } }

    private int _leftSeconds = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

    private int _refreshNum = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"refreshNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refreshNum { get { return _refreshNum; } set { _refreshNum = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"StoreItem")]
  public partial class StoreItem : IExtensible
  {
    public StoreItem() {}

    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _leftNum = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"leftNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int leftNum { get { return _leftNum; } set { _leftNum = value; } }

    private int _pos = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pos { get { return _pos; } set { _pos = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
