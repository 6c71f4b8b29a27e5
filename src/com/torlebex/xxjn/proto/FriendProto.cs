using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"AddFriendRequest")]
  public partial class AddFriendRequest : IExtensible
  {
    public AddFriendRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"AddFriendResponse")]
  public partial class AddFriendResponse : IExtensible
  {
    public AddFriendResponse() {}

    private long _friendId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"friendId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long friendId { get { return _friendId; } set { _friendId = value; } }

    private int _friendState = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"friendState", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendState { get { return _friendState; } set { _friendState = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CheerFriendInfoUnit")]
  public partial class CheerFriendInfoUnit : IExtensible
  {
    public CheerFriendInfoUnit() {}

    private long _avatarId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _headFrame = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"headFrame", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

    private int _level = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private long _rid = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long rid { get { return _rid; } set { _rid = value; } }

    private readonly List<SimpleSoulUnit> _soulUnit = new List<SimpleSoulUnit>();
    [ProtoMember(6, Name=@"soulUnit", DataFormat = DataFormat.Default)]
    public List<SimpleSoulUnit> soulUnit { get { return _soulUnit; } }

    private int _state = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state { get { return _state; } set { _state = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DelFriendRequest")]
  public partial class DelFriendRequest : IExtensible
  {
    public DelFriendRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"DelFriendResponse")]
  public partial class DelFriendResponse : IExtensible
  {
    public DelFriendResponse() {}

    private long _friendId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"friendId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long friendId { get { return _friendId; } set { _friendId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FriendInfoUnit")]
  public partial class FriendInfoUnit : IExtensible
  {
    public FriendInfoUnit() {}

    private long _avatarId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

    private int _battlePower = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int battlePower { get { return _battlePower; } set { _battlePower = value; } }

    private int _friendState = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"friendState", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendState { get { return _friendState; } set { _friendState = value; } }

    private int _headFrame = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"headFrame", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

    private long _id = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private int _level = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level { get { return _level; } set { _level = value; } }

    private string _name = "";
    [ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name { get { return _name; } set { _name = value; } }

    private int _offLineTime = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"offLineTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int offLineTime { get { return _offLineTime; } set { _offLineTime = value; } }

    private int _region = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"region", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int region { get { return _region; } set { _region = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetAddFriendListRequest")]
  public partial class GetAddFriendListRequest : IExtensible
  {
    public GetAddFriendListRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetAddFriendListResponse")]
  public partial class GetAddFriendListResponse : IExtensible
  {
    public GetAddFriendListResponse() {}

    private int _friendNum = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"friendNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendNum { get { return _friendNum; } set { _friendNum = value; } }

    private readonly List<FriendInfoUnit> _unit = new List<FriendInfoUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<FriendInfoUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetApplyForFriendListRequest")]
  public partial class GetApplyForFriendListRequest : IExtensible
  {
    public GetApplyForFriendListRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetApplyForFriendListResponse")]
  public partial class GetApplyForFriendListResponse : IExtensible
  {
    public GetApplyForFriendListResponse() {}

    private int _applyNum = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"applyNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int applyNum { get { return _applyNum; } set { _applyNum = value; } }

    private readonly List<FriendInfoUnit> _unit = new List<FriendInfoUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<FriendInfoUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFriendListRequest")]
  public partial class GetFriendListRequest : IExtensible
  {
    public GetFriendListRequest() {}

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetFriendListResponse")]
  public partial class GetFriendListResponse : IExtensible
  {
    public GetFriendListResponse() {}

    private int _friendNum = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"friendNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendNum { get { return _friendNum; } set { _friendNum = value; } }

    private readonly List<FriendInfoUnit> _unit = new List<FriendInfoUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<FriendInfoUnit> unit { get { return _unit; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRoleInfoRequest")]
  public partial class GetRoleInfoRequest : IExtensible
  {
    public GetRoleInfoRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"GetRoleInfoResponse")]
  public partial class GetRoleInfoResponse : IExtensible
  {
    public GetRoleInfoResponse() {}

    private FriendInfoUnit _unit = null;
    [ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public FriendInfoUnit unit { get { return _unit; } set { _unit = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PassApplyForFriendRequest")]
  public partial class PassApplyForFriendRequest : IExtensible
  {
    public PassApplyForFriendRequest() {}

    private long _id = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long id { get { return _id; } set { _id = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"PassApplyForFriendResponse")]
  public partial class PassApplyForFriendResponse : IExtensible
  {
    public PassApplyForFriendResponse() {}

    private long _friendId = default(long);
    [ProtoMember(1, IsRequired = false, Name=@"friendId", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long friendId { get { return _friendId; } set { _friendId = value; } }

    private int _friendState = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"friendState", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendState { get { return _friendState; } set { _friendState = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SearchFriendRequest")]
  public partial class SearchFriendRequest : IExtensible
  {
    public SearchFriendRequest() {}

    private string _nameOrRoleId = "";
    [ProtoMember(1, IsRequired = false, Name=@"nameOrRoleId", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nameOrRoleId { get { return _nameOrRoleId; } set { _nameOrRoleId = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SearchFriendResponse")]
  public partial class SearchFriendResponse : IExtensible
  {
    public SearchFriendResponse() {}

    private int _friendState = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"friendState", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int friendState { get { return _friendState; } set { _friendState = value; } }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
