/*
 * Defines protobuf-net message contracts: a hit event, a per-unit combat state record, a seat
 * entry, and login and registration requests and replies. Each optional field keeps a nullable
 * backing field, so whether it is present is tracked apart from its value. The public property
 * returns a default when the field is absent, the Specified property reads or toggles presence,
 * and the ShouldSerialize and Reset pair lets the serializer skip absent fields. Required string
 * fields have no such pair. Every class implements IExtensible, and its extension object is
 * created only when asked for.
 */
using System;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// The contract name is the message name on the wire, and each ProtoMember number is the field
    /// tag. Renumbering a member breaks compatibility with peers that still use the old tags, while
    /// renaming the C# property does not.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushWarRangeObjHit")]
    public class PushWarRangeObjHit : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value here means the field was never set or received. That is different from an
        /// explicit zero, which is still written to the stream.
        /// </summary>
        private int? _obj_pid;

        /// <summary>
        /// TwosComplement encodes the int as a plain varint. Small positive numbers take one or two
        /// bytes, but any negative value sign-extends to the full ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"obj_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int obj_pid
        {
            // When absent, the getter reports 0. Callers that need to tell "not sent" apart from
            // "sent as 0" must check obj_pidSpecified instead of the value.
            get { return _obj_pid ?? default(int); }
            // Assigning any value, including 0, makes the field present, so it will be serialized
            // from then on.
            set { _obj_pid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool obj_pidSpecified
        {
            get { return _obj_pid != null; }
            // The assignment runs only when the requested state differs from the current one.
            // Example: if _obj_pid is null and true is assigned, the test (true == true) passes,
            // and _obj_pid becomes this.obj_pid, which is 0, so the field is now present with
            // value 0. If _obj_pid is 7 and true is assigned, the test (true == false) fails and 7
            // is kept. Assigning false to 7 stores null.
            set { if (value == (_obj_pid == null)) _obj_pid = value ? this.obj_pid : (int?)null; }
        }

        /// <summary>
        /// protobuf-net finds this private method by its name pattern and calls it before writing.
        /// A false result means the tag is left out entirely.
        /// </summary>
        private bool ShouldSerializeobj_pid() { return obj_pidSpecified; }
        /// <summary>
        /// The Reset method, found by name, clears presence by routing through the Specified
        /// setter, which nulls the backing field.
        /// </summary>
        private void Resetobj_pid() { obj_pidSpecified = false; }

        private long? _soul_pid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soul_pid
        {
            get { return _soul_pid ?? default(long); }
            set { _soul_pid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soul_pidSpecified
        {
            get { return _soul_pid != null; }
            set { if (value == (_soul_pid == null)) _soul_pid = value ? this.soul_pid : (long?)null; }
        }

        private bool ShouldSerializesoul_pid() { return soul_pidSpecified; }
        private void Resetsoul_pid() { soul_pidSpecified = false; }

        private float? _pos_x;

        /// <summary>
        /// FixedSize writes the float as four raw bytes under wire type 32-bit, so every present
        /// value costs the same size regardless of magnitude.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float pos_x
        {
            get { return _pos_x ?? default(float); }
            set { _pos_x = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pos_xSpecified
        {
            get { return _pos_x != null; }
            // Turning this on from absent stores 0.0f. Turning it off discards any stored
            // coordinate.
            set { if (value == (_pos_x == null)) _pos_x = value ? this.pos_x : (float?)null; }
        }

        private bool ShouldSerializepos_x() { return pos_xSpecified; }
        private void Resetpos_x() { pos_xSpecified = false; }


        private long? _target_soul_id;

        /// <summary>
        /// Field 4 is a 64-bit varint. Negative longs take ten bytes, the same as negative ints in
        /// field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"target_soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long target_soul_id
        {
            get { return _target_soul_id ?? default(long); }
            set { _target_soul_id = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool target_soul_idSpecified
        {
            get { return _target_soul_id != null; }
            set { if (value == (_target_soul_id == null)) _target_soul_id = value ? this.target_soul_id : (long?)null; }
        }

        private bool ShouldSerializetarget_soul_id() { return target_soul_idSpecified; }
        private void Resettarget_soul_id() { target_soul_idSpecified = false; }

        private int? _dmg;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dmg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dmg
        {
            get { return _dmg ?? default(int); }
            set { _dmg = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool dmgSpecified
        {
            get { return _dmg != null; }
            // As with the other fields, setting true on an absent value makes dmg present with 0
            // and not with any earlier number.
            set { if (value == (_dmg == null)) _dmg = value ? this.dmg : (int?)null; }
        }

        private bool ShouldSerializedmg() { return dmgSpecified; }
        private void Resetdmg() { dmgSpecified = false; }

        private int? _critical;

        /// <summary>
        /// The field is an int, not a bool, so any integer the peer sends is accepted. It reads as
        /// 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"critical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int critical
        {
            get { return _critical ?? default(int); }
            set { _critical = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool criticalSpecified
        {
            get { return _critical != null; }
            set { if (value == (_critical == null)) _critical = value ? this.critical : (int?)null; }
        }

        private bool ShouldSerializecritical() { return criticalSpecified; }
        private void Resetcritical() { criticalSpecified = false; }

        /// <summary>
        /// This holds data attached through protobuf-net's extension mechanism. It stays null until
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, so callers reach it only through an IExtensible
        /// reference. The library helper takes the field by ref so it can create the object lazily
        /// and store it there.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Thirteen optional fields with tags 1 through 13, all following the same nullable-backing
    /// pattern. A message that sets none of them serializes to an empty payload.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WarSoul")]
    public class WarSoul : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 is a 64-bit identifier. It reads as 0 when absent, so 0 cannot be told apart
        /// from a missing pid without pidSpecified.
        /// </summary>
        private long? _pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pidSpecified
        {
            get { return _pid != null; }
            set { if (value == (_pid == null)) _pid = value ? this.pid : (long?)null; }
        }

        private bool ShouldSerializepid() { return pidSpecified; }
        private void Resetpid() { pidSpecified = false; }

        /// <summary>
        /// Field 2 is a 32-bit value. Its presence is tracked separately from the 64-bit pid.
        /// </summary>
        private int? _sid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sid
        {
            get { return _sid ?? default(int); }
            set { _sid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sidSpecified
        {
            get { return _sid != null; }
            set { if (value == (_sid == null)) _sid = value ? this.sid : (int?)null; }
        }
        private bool ShouldSerializesid() { return sidSpecified; }
        private void Resetsid() { sidSpecified = false; }

        private int? _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified
        {
            get { return _level != null; }
            set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
        }

        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }


        private int? _quality;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality
        {
            get { return _quality ?? default(int); }
            set { _quality = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool qualitySpecified
        {
            get { return _quality != null; }
            set { if (value == (_quality == null)) _quality = value ? this.quality : (int?)null; }
        }

        private bool ShouldSerializequality() { return qualitySpecified; }
        private void Resetquality() { qualitySpecified = false; }

        /// <summary>
        /// hp and max_hp are both fixed four-byte floats. Each can be absent on its own, so a
        /// message may update one without the other.
        /// </summary>
        private float? _hp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float hp
        {
            get { return _hp ?? default(float); }
            set { _hp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool hpSpecified
        {
            get { return _hp != null; }
            set { if (value == (_hp == null)) _hp = value ? this.hp : (float?)null; }
        }
        private bool ShouldSerializehp() { return hpSpecified; }
        private void Resethp() { hpSpecified = false; }

        private float? _max_hp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"max_hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float max_hp
        {
            get { return _max_hp ?? default(float); }
            set { _max_hp = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_hpSpecified
        {
            get { return _max_hp != null; }
            set { if (value == (_max_hp == null)) _max_hp = value ? this.max_hp : (float?)null; }
        }

        private bool ShouldSerializemax_hp() { return max_hpSpecified; }
        private void Resetmax_hp() { max_hpSpecified = false; }

        private long? _role_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long role_id
        {
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_idSpecified
        {
            get { return _role_id != null; }
            set { if (value == (_role_id == null)) _role_id = value ? this.role_id : (long?)null; }
        }

        private bool ShouldSerializerole_id() { return role_idSpecified; }
        private void Resetrole_id() { role_idSpecified = false; }

        /// <summary>
        /// This is a plain signed varint. Its unit is not fixed by this class, and it reads as 0
        /// when absent.
        /// </summary>
        private int? _rebirth_time;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rebirth_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rebirth_time
        {
            get { return _rebirth_time ?? default(int); }
            set { _rebirth_time = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rebirth_timeSpecified
        {
            get { return _rebirth_time != null; }
            set { if (value == (_rebirth_time == null)) _rebirth_time = value ? this.rebirth_time : (int?)null; }
        }

        private bool ShouldSerializerebirth_time() { return rebirth_timeSpecified; }
        private void Resetrebirth_time() { rebirth_timeSpecified = false; }


        /// <summary>
        /// This name and field also appear in the hit message, but there it is tag 3 and here it is
        /// tag 9. Tags are scoped per message, so the two do not clash.
        /// </summary>
        private float? _pos_x;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float pos_x
        {
            get { return _pos_x ?? default(float); }
            set { _pos_x = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pos_xSpecified
        {
            get { return _pos_x != null; }
            set { if (value == (_pos_x == null)) _pos_x = value ? this.pos_x : (float?)null; }
        }

        private bool ShouldSerializepos_x() { return pos_xSpecified; }
        private void Resetpos_x() { pos_xSpecified = false; }

        /// <summary>
        /// A nullable bool gives three states: absent, false and true. Only the Specified property
        /// exposes the absent state.
        /// </summary>
        private bool? _in_battle;
        /// <summary>
        /// DataFormat.Default for a bool writes a varint 0 or 1. An explicit false is still written
        /// when in_battle is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"in_battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_battle
        {
            // When absent, the getter reports false, the same as an explicit false.
            get { return _in_battle ?? default(bool); }
            set { _in_battle = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_battleSpecified
        {
            get { return _in_battle != null; }
            set { if (value == (_in_battle == null)) _in_battle = value ? this.in_battle : (bool?)null; }
        }

        private bool ShouldSerializein_battle() { return in_battleSpecified; }
        private void Resetin_battle() { in_battleSpecified = false; }

        private bool? _in_pos;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"in_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool in_pos
        {
            get { return _in_pos ?? default(bool); }
            set { _in_pos = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool in_posSpecified
        {
            get { return _in_pos != null; }
            set { if (value == (_in_pos == null)) _in_pos = value ? this.in_pos : (bool?)null; }
        }

        private bool ShouldSerializein_pos() { return in_posSpecified; }
        private void Resetin_pos() { in_posSpecified = false; }

        /// <summary>
        /// The string field uses a reference-type null as its absence marker, so no Nullable
        /// wrapper is needed.
        /// </summary>
        private string _role_name;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string role_name
        {
            // The getter turns a missing name into an empty string, so readers never see null. An
            // explicit empty string still counts as present.
            get { return _role_name ?? ""; }
            set { _role_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_nameSpecified
        {
            get { return _role_name != null; }
            // Turning presence on from absent stores the empty string, since this.role_name
            // returns "" when the backing field is null. Turning it off drops the stored name.
            set { if (value == (_role_name == null)) _role_name = value ? this.role_name : (string)null; }
        }

        private bool ShouldSerializerole_name() { return role_nameSpecified; }
        private void Resetrole_name() { role_nameSpecified = false; }

        private int? _battle_power;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_power
        {
            get { return _battle_power ?? default(int); }
            set { _battle_power = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battle_powerSpecified
        {
            get { return _battle_power != null; }
            set { if (value == (_battle_power == null)) _battle_power = value ? this.battle_power : (int?)null; }
        }
        private bool ShouldSerializebattle_power() { return battle_powerSpecified; }
        private void Resetbattle_power() { battle_powerSpecified = false; }

        /// <summary>
        /// Each contract class keeps its own extension slot. Nothing is shared between instances or
        /// types.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /**
     * 战场上的座位
     */
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WarPos")]
    public class WarPos : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 of a seat is a signed varint index. Presence is tracked so a missing index is
        /// not confused with index 0.
        /// </summary>
        private int? _idx;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int idx
        {
            get { return _idx ?? default(int); }
            set { _idx = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idxSpecified
        {
            get { return _idx != null; }
            set { if (value == (_idx == null)) _idx = value ? this.idx : (int?)null; }
        }

        private bool ShouldSerializeidx() { return idxSpecified; }
        private void Resetidx() { idxSpecified = false; }

        /// <summary>
        /// This carries the same 64-bit identifier kind as the hit message's field 2. It reads as 0
        /// when absent.
        /// </summary>
        private long? _soul_pid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soul_pid
        {
            get { return _soul_pid ?? default(long); }
            set { _soul_pid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soul_pidSpecified
        {
            get { return _soul_pid != null; }
            set { if (value == (_soul_pid == null)) _soul_pid = value ? this.soul_pid : (long?)null; }
        }

        private bool ShouldSerializesoul_pid() { return soul_pidSpecified; }
        private void Resetsoul_pid() { soul_pidSpecified = false; }

        /// <summary>
        /// Like the other classes, the seat's extension object is created only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /**
     * 登录请求
     */
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtLoginRequest")]
    public class PtLoginRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Required fields have no nullable wrapper, Specified property or ShouldSerialize method,
        /// so nothing here tracks their presence.
        /// </summary>
        private string _user;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user
        {
            // Unlike the optional string getters, this returns the backing field as is, so an
            // unset user reads as null rather than "".
            get { return _user; }
            set { _user = value; }
        }
        private string _pwd;
        /// <summary>
        /// The field is marked required with tag 2. Like user, it has no default substitution and
        /// can read as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /**
     * 登录请求结果
     */
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtLoginResponse")]
    public class PtLoginResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The enum is wrapped in Nullable so that a reply with no result field can be told apart
        /// from one that carries a result.
        /// </summary>
        private LandResult? _result;

        /// <summary>
        /// With TwosComplement the enum travels as its underlying integer in a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LandResult result
        {
            // When the reply has no result field, the getter reports LandResult.LAND_SUCCESS. Code
            // that must tell a missing result apart from a real one has to check resultSpecified.
            get { return _result ?? LandResult.LAND_SUCCESS; }
            set { _result = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // Turning presence on from absent stores LAND_SUCCESS, the getter's fallback, as an
            // explicit value.
            set { if (value == (_result == null)) _result = value ? this.result : (LandResult?)null; }
        }

        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }


        private string _token;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string token
        {
            // An absent token reads as "", so callers that test only for an empty string cannot
            // tell a missing token from a sent empty one.
            get { return _token ?? ""; }
            set { _token = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tokenSpecified
        {
            get { return _token != null; }
            // Turning presence on stores "" explicitly. Turning it off removes the token so it is
            // not serialized.
            set { if (value == (_token == null)) _token = value ? this.token : (string)null; }
        }

        private bool ShouldSerializetoken() { return tokenSpecified; }
        private void Resettoken() { tokenSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /**
     * 注册请求
     */
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtRegistRequest")]
    public class PtRegistRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The user and pwd fields repeat the login request's tags 1 and 2 and required flags, so
        /// both messages share the same encoding for those fields.
        /// </summary>
        private string _user;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }
        private string _pwd;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        /// <summary>
        /// This is the only optional field in the request. Leaving it unset omits tag 3 from the
        /// encoded message.
        /// </summary>
        private string _actcode;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"actcode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actcode
        {
            // When no code was set, the getter returns "", matching the other optional strings.
            get { return _actcode ?? ""; }
            set { _actcode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actcodeSpecified
        {
            get { return _actcode != null; }
            // Turning presence on from absent stores "". Turning it off nulls the field, so
            // ShouldSerializeactcode returns false.
            set { if (value == (_actcode == null)) _actcode = value ? this.actcode : (string)null; }
        }
        private bool ShouldSerializeactcode() { return actcodeSpecified; }
        private void Resetactcode() { actcodeSpecified = false; }

        /// <summary>
        /// This is the same lazily created extension slot as the other contracts, reached only
        /// through the explicit IExtensible implementation.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
