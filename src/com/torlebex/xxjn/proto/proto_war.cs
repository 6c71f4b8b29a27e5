/*
 * Declares protobuf-net message contracts, each a plain data holder with no behaviour of its own.
 * Every scalar field is kept in a nullable backing field so that "never set" can be told apart
 * from "set to the default value". A public property reads that field with a fallback, a paired
 * Specified flag exposes or clears presence, and private ShouldSerialize and Reset methods let
 * serializers that follow those naming conventions skip absent fields. Nested messages and lists
 * are ordinary references, and each class keeps an extension object so the library can store
 * fields it does not recognise.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  /// <summary>
  /// A reply message holding just one optional status field.
  /// </summary>
  [Serializable, ProtoContract(Name = @"SetSoulInPosResponse")]
  public class SetSoulInPosResponse : IExtensible
  {
    /// <summary>
    /// Null means the field was absent on the wire or was never assigned.
    /// </summary>
    private Result? _result;

    [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
    public Result result
    {
      // An absent field reads as Result.SUCCESS, so a reader cannot tell "absent" from "explicitly
      // SUCCESS" without checking resultSpecified.
      get { return _result ?? Result.SUCCESS; }
      set { _result = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      // The assignment runs only when the request would change presence, because value equals
      // (_result == null) exactly when asking for the opposite state. Setting true on an absent
      // field stores the current getter value, Result.SUCCESS, and makes it present. Setting false
      // on a present field nulls it. Setting true on a field that is already present keeps its
      // stored value.
      set { if (value == (_result == null)) _result = value ? result : (Result?) null; }
    }

    /// <summary>
    /// protobuf-net finds this method by its name and leaves field 1 out of the output whenever it
    /// returns false.
    /// </summary>
    private bool ShouldSerializeresult()
    {
      return resultSpecified;
    }

    /// <summary>
    /// Reset-by-name hook: it clears presence through the Specified setter rather than writing the
    /// backing field directly.
    /// </summary>
    private void Resetresult()
    {
      resultSpecified = false;
    }

    /// <summary>
    /// Created lazily by the library to hold unknown fields, so data this contract does not declare
    /// can survive a decode and re-encode.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // With createIfMissing false this may return null when nothing has been stored yet; with
      // true it allocates and caches the object in the field passed by ref.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A push message made of a side number, a nested position message and a soul-placement time.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PushWarPos")]
  public class PushWarPos : IExtensible
  {
    private int? _war_side;
    /// <summary>
    /// Reference-typed, so null stands for absence and no Specified flag is needed.
    /// </summary>
    private WarPos _pos = null;
    private int? _put_soul_time;

    [ProtoMember(1, IsRequired = false, Name = @"war_side", DataFormat = DataFormat.TwosComplement)]
    public int war_side
    {
      // An absent side reads as 0. Use war_sideSpecified to tell it apart from a real side 0.
      get { return _war_side ?? default(int); }
      set { _war_side = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool war_sideSpecified
    {
      get { return _war_side != null; }
      set { if (value == (_war_side == null)) _war_side = value ? war_side : (int?) null; }
    }

    private bool ShouldSerializewar_side()
    {
      return war_sideSpecified;
    }

    private void Resetwar_side()
    {
      war_sideSpecified = false;
    }

    /// <summary>
    /// DataFormat.Default encodes the nested WarPos as a length-delimited sub-message.
    /// DefaultValue(null) marks null as the value that is not written.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public WarPos pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    [ProtoMember(3, IsRequired = false, Name = @"put_soul_time", DataFormat = DataFormat.TwosComplement)]
    public int put_soul_time
    {
      // Unset reads as 0. TwosComplement writes a plain varint, so a negative value would take the
      // full ten-byte varint form.
      get { return _put_soul_time ?? default(int); }
      set { _put_soul_time = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool put_soul_timeSpecified
    {
      get { return _put_soul_time != null; }
      set { if (value == (_put_soul_time == null)) _put_soul_time = value ? put_soul_time : (int?) null; }
    }

    private bool ShouldSerializeput_soul_time()
    {
      return put_soul_timeSpecified;
    }

    private void Resetput_soul_time()
    {
      put_soul_timeSpecified = false;
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An end-of-war push carrying the best player's name and three counters, the receiver's own
  /// three counters, a list of soul rewards and two reward amounts.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PushWarEnd")]
  public class PushWarEnd : IExtensible
  {
    private string _best_role_name;
    private int? _best_role_kill;
    private int? _best_role_crystal;
    private int? _best_role_donate;
    private int? _self_kill;
    private int? _self_crystal;
    private int? _self_donate;
    /// <summary>
    /// Readonly and created eagerly, so souls is never null and the list object is never replaced;
    /// the decoder adds items into it.
    /// </summary>
    private readonly List<RewardSoul> _souls = new List<RewardSoul>();
    private int? _reward_gold;
    private int? _reward_crystal;

    [ProtoMember(1, IsRequired = false, Name = @"best_role_name", DataFormat = DataFormat.Default)]
    public string best_role_name
    {
      // An absent name reads as the empty string. Assigning "" makes it present, and it is then
      // serialized, because presence depends only on null.
      get { return _best_role_name ?? ""; }
      set { _best_role_name = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool best_role_nameSpecified
    {
      get { return _best_role_name != null; }
      // Example: with the name absent, setting the flag true stores "" and marks it present. With
      // the name "x", setting it false nulls it, and the getter then returns "".
      set { if (value == (_best_role_name == null)) _best_role_name = value ? best_role_name : (string) null; }
    }

    private bool ShouldSerializebest_role_name()
    {
      return best_role_nameSpecified;
    }

    private void Resetbest_role_name()
    {
      best_role_nameSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name = @"best_role_kill", DataFormat = DataFormat.TwosComplement)]
    public int best_role_kill
    {
      get { return _best_role_kill ?? default(int); }
      set { _best_role_kill = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool best_role_killSpecified
    {
      get { return _best_role_kill != null; }
      set { if (value == (_best_role_kill == null)) _best_role_kill = value ? best_role_kill : (int?) null; }
    }

    private bool ShouldSerializebest_role_kill()
    {
      return best_role_killSpecified;
    }

    private void Resetbest_role_kill()
    {
      best_role_killSpecified = false;
    }

    [ProtoMember(3, IsRequired = false, Name = @"best_role_crystal", DataFormat = DataFormat.TwosComplement)]
    public int best_role_crystal
    {
      get { return _best_role_crystal ?? default(int); }
      set { _best_role_crystal = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool best_role_crystalSpecified
    {
      get { return _best_role_crystal != null; }
      set { if (value == (_best_role_crystal == null)) _best_role_crystal = value ? best_role_crystal : (int?) null; }
    }

    private bool ShouldSerializebest_role_crystal()
    {
      return best_role_crystalSpecified;
    }

    private void Resetbest_role_crystal()
    {
      best_role_crystalSpecified = false;
    }

    [ProtoMember(4, IsRequired = false, Name = @"best_role_donate", DataFormat = DataFormat.TwosComplement)]
    public int best_role_donate
    {
      get { return _best_role_donate ?? default(int); }
      set { _best_role_donate = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool best_role_donateSpecified
    {
      get { return _best_role_donate != null; }
      set { if (value == (_best_role_donate == null)) _best_role_donate = value ? best_role_donate : (int?) null; }
    }

    private bool ShouldSerializebest_role_donate()
    {
      return best_role_donateSpecified;
    }

    private void Resetbest_role_donate()
    {
      best_role_donateSpecified = false;
    }

    [ProtoMember(5, IsRequired = false, Name = @"self_kill", DataFormat = DataFormat.TwosComplement)]
    public int self_kill
    {
      get { return _self_kill ?? default(int); }
      set { _self_kill = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool self_killSpecified
    {
      get { return _self_kill != null; }
      set { if (value == (_self_kill == null)) _self_kill = value ? self_kill : (int?) null; }
    }

    private bool ShouldSerializeself_kill()
    {
      return self_killSpecified;
    }

    private void Resetself_kill()
    {
      self_killSpecified = false;
    }

    [ProtoMember(6, IsRequired = false, Name = @"self_crystal", DataFormat = DataFormat.TwosComplement)]
    public int self_crystal
    {
      get { return _self_crystal ?? default(int); }
      set { _self_crystal = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool self_crystalSpecified
    {
      get { return _self_crystal != null; }
      set { if (value == (_self_crystal == null)) _self_crystal = value ? self_crystal : (int?) null; }
    }

    private bool ShouldSerializeself_crystal()
    {
      return self_crystalSpecified;
    }

    private void Resetself_crystal()
    {
      self_crystalSpecified = false;
    }

    [ProtoMember(7, IsRequired = false, Name = @"self_donate", DataFormat = DataFormat.TwosComplement)]
    public int self_donate
    {
      get { return _self_donate ?? default(int); }
      set { _self_donate = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool self_donateSpecified
    {
      get { return _self_donate != null; }
      set { if (value == (_self_donate == null)) _self_donate = value ? self_donate : (int?) null; }
    }

    private bool ShouldSerializeself_donate()
    {
      return self_donateSpecified;
    }

    private void Resetself_donate()
    {
      self_donateSpecified = false;
    }

    /// <summary>
    /// A repeated field with no setter and no Specified pair: an empty list writes nothing, and
    /// each decoded element is appended in wire order.
    /// </summary>
    [ProtoMember(8, Name = @"souls", DataFormat = DataFormat.Default)]
    public List<RewardSoul> souls
    {
      get { return _souls; }
    }

    /// <summary>
    /// Both reward amounts follow the same rule: unset reads as 0, and only the Specified flags
    /// show whether the server sent them.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"reward_gold", DataFormat = DataFormat.TwosComplement)]
    public int reward_gold
    {
      get { return _reward_gold ?? default(int); }
      set { _reward_gold = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool reward_goldSpecified
    {
      get { return _reward_gold != null; }
      set { if (value == (_reward_gold == null)) _reward_gold = value ? reward_gold : (int?) null; }
    }

    private bool ShouldSerializereward_gold()
    {
      return reward_goldSpecified;
    }

    private void Resetreward_gold()
    {
      reward_goldSpecified = false;
    }

    [ProtoMember(10, IsRequired = false, Name = @"reward_crystal", DataFormat = DataFormat.TwosComplement)]
    public int reward_crystal
    {
      get { return _reward_crystal ?? default(int); }
      set { _reward_crystal = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool reward_crystalSpecified
    {
      get { return _reward_crystal != null; }
      set { if (value == (_reward_crystal == null)) _reward_crystal = value ? reward_crystal : (int?) null; }
    }

    private bool ShouldSerializereward_crystal()
    {
      return reward_crystalSpecified;
    }

    private void Resetreward_crystal()
    {
      reward_crystalSpecified = false;
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One entry in the souls list of the end-of-war push, pairing a 64-bit id with an experience
  /// amount.
  /// </summary>
  [Serializable, ProtoContract(Name = @"RewardSoul")]
  public class RewardSoul : IExtensible
  {
    /// <summary>
    /// A long id encoded as a varint, so small values stay short on the wire while the full 64-bit
    /// range is still allowed.
    /// </summary>
    private long? _pid;
    private int? _exp;

    [ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = DataFormat.TwosComplement)]
    public long pid
    {
      get { return _pid ?? default(long); }
      set { _pid = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool pidSpecified
    {
      get { return _pid != null; }
      // Turning presence on for an absent pid stores 0L. Turning it off discards any stored id.
      set { if (value == (_pid == null)) _pid = value ? pid : (long?) null; }
    }

    private bool ShouldSerializepid()
    {
      return pidSpecified;
    }

    private void Resetpid()
    {
      pidSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp ?? default(int); }
      set { _exp = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool expSpecified
    {
      get { return _exp != null; }
      set { if (value == (_exp == null)) _exp = value ? exp : (int?) null; }
    }

    private bool ShouldSerializeexp()
    {
      return expSpecified;
    }

    private void Resetexp()
    {
      expSpecified = false;
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A push announcing a created object, with integer ids, two float positions and an integer
  /// speed.
  /// </summary>
  [Serializable, ProtoContract(Name = @"PushWarRangeObjCreate")]
  public class PushWarRangeObjCreate : IExtensible
  {
    private int? _obj_pid;
    private long? _soul_pid;
    /// <summary>
    /// Both position fields are floats and are written with DataFormat.FixedSize, unlike the varint
    /// integers.
    /// </summary>
    private float? _pos_x;
    private int? _speed;
    private float? _soul_pos_x;

    [ProtoMember(1, IsRequired = false, Name = @"obj_pid", DataFormat = DataFormat.TwosComplement)]
    public int obj_pid
    {
      get { return _obj_pid ?? default(int); }
      set { _obj_pid = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool obj_pidSpecified
    {
      get { return _obj_pid != null; }
      set { if (value == (_obj_pid == null)) _obj_pid = value ? obj_pid : (int?) null; }
    }

    private bool ShouldSerializeobj_pid()
    {
      return obj_pidSpecified;
    }

    private void Resetobj_pid()
    {
      obj_pidSpecified = false;
    }

    [ProtoMember(2, IsRequired = false, Name = @"soul_pid", DataFormat = DataFormat.TwosComplement)]
    public long soul_pid
    {
      get { return _soul_pid ?? default(long); }
      set { _soul_pid = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool soul_pidSpecified
    {
      get { return _soul_pid != null; }
      set { if (value == (_soul_pid == null)) _soul_pid = value ? soul_pid : (long?) null; }
    }

    private bool ShouldSerializesoul_pid()
    {
      return soul_pidSpecified;
    }

    private void Resetsoul_pid()
    {
      soul_pidSpecified = false;
    }

    /// <summary>
    /// FixedSize writes the float as a fixed four-byte value, which is the only width protobuf
    /// allows for a float.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"pos_x", DataFormat = DataFormat.FixedSize)]
    public float pos_x
    {
      // Unset reads as 0f, the same as an object placed exactly at zero, so pos_xSpecified is the
      // only way to tell them apart.
      get { return _pos_x ?? default(float); }
      set { _pos_x = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool pos_xSpecified
    {
      get { return _pos_x != null; }
      set { if (value == (_pos_x == null)) _pos_x = value ? pos_x : (float?) null; }
    }

    private bool ShouldSerializepos_x()
    {
      return pos_xSpecified;
    }

    private void Resetpos_x()
    {
      pos_xSpecified = false;
    }

    [ProtoMember(4, IsRequired = false, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
    public int speed
    {
      // Speed is an int varint; unset reads as 0, indistinguishable from a stationary object
      // unless speedSpecified is checked.
      get { return _speed ?? default(int); }
      set { _speed = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool speedSpecified
    {
      get { return _speed != null; }
      set { if (value == (_speed == null)) _speed = value ? speed : (int?) null; }
    }

    private bool ShouldSerializespeed()
    {
      return speedSpecified;
    }

    private void Resetspeed()
    {
      speedSpecified = false;
    }

    [ProtoMember(5, IsRequired = false, Name = @"soul_pos_x", DataFormat = DataFormat.FixedSize)]
    public float soul_pos_x
    {
      get { return _soul_pos_x ?? default(float); }
      set { _soul_pos_x = value; }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool soul_pos_xSpecified
    {
      get { return _soul_pos_x != null; }
      // Same toggle rule as the other flags: enabling an absent soul_pos_x stores 0f, and
      // disabling a present one nulls it.
      set { if (value == (_soul_pos_x == null)) _soul_pos_x = value ? soul_pos_x : (float?) null; }
    }

    private bool ShouldSerializesoul_pos_x()
    {
      return soul_pos_xSpecified;
    }

    private void Resetsoul_pos_x()
    {
      soul_pos_xSpecified = false;
    }

    /// <summary>
    /// Per-instance storage for unknown fields, as in every contract here. It is not shared between
    /// messages.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
