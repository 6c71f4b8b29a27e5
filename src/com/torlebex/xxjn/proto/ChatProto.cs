using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChatRequest")]
  public partial class ChatRequest : IExtensible
  {
    public ChatRequest() {}

    private string _message = "";
    [ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string message { get { return _message; } set { _message = value; } }

    private ChatRole _toRole = null;
    [ProtoMember(2, IsRequired = false, Name=@"toRole", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ChatRole toRole { get { return _toRole; } set { _toRole = value; } }

    private ChatType _type = ChatType.CHAT_WORLD;
    [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ChatType.CHAT_WORLD)]
    public ChatType type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChatRole")]
  public partial class ChatRole : IExtensible
  {
    public ChatRole() {}

    private string _name = "";
    [ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _region = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int region { get { return _region; } set { _region = value; } }

    private long _rid = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rid { get { return _rid; } set { _rid = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ChatUnit")]
  public partial class ChatUnit : IExtensible
  {
    public ChatUnit() {}

    private ChatRole _fromRole = null;
    [ProtoMember(1, IsRequired = false, Name=@"fromRole", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ChatRole fromRole { get { return _fromRole; } set { _fromRole = value; } }

    private string _message = "";
    [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string message { get { return _message; } set { _message = value; } }

    private int _tm = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"tm", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int tm { get { return _tm; } set { _tm = value; } }

    private ChatRole _toRole = null;
    [ProtoMember(4, IsRequired = false, Name=@"toRole", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ChatRole toRole { get { return _toRole; } set { _toRole = value; } }

    private int _toRoleOnline = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"toRoleOnline", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int toRoleOnline { get { return _toRoleOnline; } set { _toRoleOnline = value; } }

    private ChatType _type = ChatType.CHAT_WORLD;
    [ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ChatType.CHAT_WORLD)]
    public ChatType type { get { return _type; } set { _type = value; } }

    private long _union_id = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"union_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long union_id { get { return _union_id; } set { _union_id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetChatCacheRequest")]
  public partial class GetChatCacheRequest : IExtensible
  {
    public GetChatCacheRequest() {}

    private ChatType _type = ChatType.CHAT_WORLD;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(ChatType.CHAT_WORLD)]
    public ChatType type { get { return _type; } set { _type = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Message")]
  public partial class Message : IExtensible
  {
    public Message() {}

    private string _args = "";
    [ProtoMember(1, IsRequired = false, Name=@"args", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string args { get { return _args; } set { _args = value; } }

    private string _content = "";
    [ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string content { get { return _content; } set { _content = value; } }

    private int _count = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int count { get { return _count; } set { _count = value; } }

    private int _end = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int end { get { return _end; } set { _end = value; } }

    private int _id = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id { get { return _id; } set { _id = value; } }

    private int _interval = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"interval", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int interval { get { return _interval; } set { _interval = value; } }

    private int _start = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int start { get { return _start; } set { _start = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
