using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetMailListRequest")]
  public partial class GetMailListRequest : IExtensible
  {
    public GetMailListRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetMailListResponse")]
  public partial class GetMailListResponse : IExtensible
  {
    public GetMailListResponse() {}

    private readonly List<Mail> _unit = new List<Mail>();
    [ProtoMember(1, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<Mail> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Mail")]
  public partial class Mail : IExtensible
  {
    public Mail() {}

    private string _content = "";
    [ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string content { get { return _content; } set { _content = value; } }

    private int _diamond = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diamond { get { return _diamond; } set { _diamond = value; } }

    private int _gold = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gold { get { return _gold; } set { _gold = value; } }

    private int _guild_crystal = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"guild_crystal", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guild_crystal { get { return _guild_crystal; } set { _guild_crystal = value; } }

    private long _id = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private readonly List<MaterialNum> _items = new List<MaterialNum>();
    [ProtoMember(6, Name=@"items", DataFormat = DataFormat.Default)]
    public List<MaterialNum> items { get { return _items; } }

    private int _read_time = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"read_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int read_time { get { return _read_time; } set { _read_time = value; } }

    private readonly List<MaterialNum> _ship_equips = new List<MaterialNum>();
    [ProtoMember(8, Name=@"ship_equips", DataFormat = DataFormat.Default)]
    public List<MaterialNum> ship_equips { get { return _ship_equips; } }

    private int _state = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }

    private string _subject = "";
    [ProtoMember(10, IsRequired = false, Name=@"subject", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string subject { get { return _subject; } set { _subject = value; } }

    private int _tm = default(int);
    [ProtoMember(11, IsRequired = false, Name=@"tm", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tm { get { return _tm; } set { _tm = value; } }

    private int _type = default(int);
    [ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ReadMailRequest")]
  public partial class ReadMailRequest : IExtensible
  {
    public ReadMailRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ReadMailResponse")]
  public partial class ReadMailResponse : IExtensible
  {
    public ReadMailResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecMailRewardRequest")]
  public partial class RecMailRewardRequest : IExtensible
  {
    public RecMailRewardRequest() {}

    private readonly List<long> _ids = new List<long>();
    [ProtoMember(1, Name=@"ids", DataFormat = DataFormat.TwosComplement)]
    public List<long> ids { get { return _ids; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RecMailRewardResponse")]
  public partial class RecMailRewardResponse : IExtensible
  {
    public RecMailRewardResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemoveNoRewardMailRequest")]
  public partial class RemoveNoRewardMailRequest : IExtensible
  {
    public RemoveNoRewardMailRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RemoveNoRewardMailResponse")]
  public partial class RemoveNoRewardMailResponse : IExtensible
  {
    public RemoveNoRewardMailResponse() {}

    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result { get { return _result; } set { _result = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
