/*
 * Defines three protobuf-net message contracts: an attack request (attack type, target role id, a
 * matrix string, rsId), its response (military_num, last_military_time and an optional nested
 * Battle), and a battle-finish request holding two lists of BattleSoulLeft plus several scalars.
 * Each optional scalar sits in a nullable backing field, so "never set" stays distinct from "set
 * to zero". The public getter hides that by returning the type's default. The XxxSpecified
 * property and the private ShouldSerializeXxx/ResetXxx pair, found by protobuf-net through their
 * names, expose it, so a field is written only while its backing value is non-null. Each class
 * also keeps an extension object, so fields with tags it does not declare are kept across a read
 * and write.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name=@"ForcesWarAttackRequest")]
    public class ForcesWarAttackRequest : IExtensible
    {
        public ForcesWarAttackRequest() {}
        
        /// <summary>
        /// Null means the field was absent on the wire or never assigned; every accessor below
        /// derives presence from this one field.
        /// </summary>
        private int? _attack_type;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire;
        /// changing the tag number breaks compatibility with the other side.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"attack_type", DataFormat = DataFormat.TwosComplement)]
        public int attack_type
        {
            // Returns 0 when unset, so a caller cannot tell "absent" from "zero" here and must
            // check attack_typeSpecified instead.
            get { return _attack_type ?? default(int); }
            // Any assignment, including 0, marks the field present, so an explicit 0 is still
            // serialized.
            set { _attack_type = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool attack_typeSpecified
        {
            get { return _attack_type != null; }
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // true on an unset field stores attack_type, which is 0, so 0 is then written;
                // true on a field holding 5 leaves 5; false clears it to null.
                if (value == (_attack_type == null))
                    _attack_type = value ? attack_type : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this before writing tag 1 and skips the field when it returns false.
        /// </summary>
        private bool ShouldSerializeattack_type() { return attack_typeSpecified; }
        /// <summary>
        /// Called by protobuf-net or a property grid to return the field to its unset state by
        /// clearing the backing value.
        /// </summary>
        private void Resetattack_type() { attack_typeSpecified = false; }

        /// <summary>
        /// Same presence pattern as attack_type, but 64-bit and written under tag 2.
        /// </summary>
        private long? _target_role_id;
        [ProtoMember(2, IsRequired = false, Name=@"target_role_id", DataFormat = DataFormat.TwosComplement)]
        public long target_role_id
        {
            get { return _target_role_id ?? default(long); }
            set { _target_role_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool target_role_idSpecified
        {
            get { return _target_role_id != null; }
            set
            {
                if (value == (_target_role_id == null))
                    _target_role_id = value ? target_role_id : (long?)null;
            }
        }
        private bool ShouldSerializetarget_role_id() { return target_role_idSpecified; }
        private void Resettarget_role_id() { target_role_idSpecified = false; }

        private string _matrix;
        [ProtoMember(3, IsRequired = false, Name=@"matrix", DataFormat = DataFormat.Default)]
        public string matrix
        {
            // A null backing value reads back as an empty string, so an unset matrix and an empty
            // one look alike through this getter.
            get { return _matrix ?? string.Empty; }
            // Assigning null makes the field absent again, and assigning "" makes it present and
            // empty.
            set { _matrix = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool matrixSpecified
        {
            get { return _matrix != null; }
            set
            {
                // Setting true on an unset matrix stores string.Empty from the getter, so an empty
                // string is then written under tag 3.
                if (value == (_matrix == null))
                    _matrix = value ? matrix : null;
            }
        }
        private bool ShouldSerializematrix() { return matrixSpecified; }
        private void Resetmatrix() { matrixSpecified = false; }

        /// <summary>
        /// Follows the same nullable pattern as target_role_id, under tag 4.
        /// </summary>
        private long? _rsId;
        [ProtoMember(4, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
        public long rsId
        {
            get { return _rsId ?? default(long); }
            set { _rsId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rsIdSpecified
        {
            get { return _rsId != null; }
            set
            {
                if (value == (_rsId == null))
                    _rsId = value ? rsId : (long?)null;
            }
        }
        private bool ShouldSerializersId() { return rsIdSpecified; }
        private void ResetrsId() { rsIdSpecified = false; }

        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it, so messages without unknown
        /// fields carry no extra object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net routes unknown tags through this call while reading and replays them when
        /// writing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returned for an attack; the two counters follow the nullable-presence pattern and the battle
    /// is a nested message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ForcesWarAttackResponse")]
    public class ForcesWarAttackResponse : IExtensible
    {
        public ForcesWarAttackResponse() {}
        
        private int? _military_num;
        [ProtoMember(1, IsRequired = false, Name=@"military_num", DataFormat = DataFormat.TwosComplement)]
        public int military_num
        {
            get { return _military_num ?? default(int); }
            set { _military_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool military_numSpecified
        {
            get { return _military_num != null; }
            set
            {
                if (value == (_military_num == null))
                    _military_num = value ? military_num : (int?)null;
            }
        }
        private bool ShouldSerializemilitary_num() { return military_numSpecified; }
        private void Resetmilitary_num() { military_numSpecified = false; }

        /// <summary>
        /// Holds an int, so its range and any time unit are fixed by the other side of the wire.
        /// </summary>
        private int? _last_military_time;
        [ProtoMember(2, IsRequired = false, Name=@"last_military_time", DataFormat = DataFormat.TwosComplement)]
        public int last_military_time
        {
            get { return _last_military_time ?? default(int); }
            set { _last_military_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_military_timeSpecified
        {
            get { return _last_military_time != null; }
            set
            {
                if (value == (_last_military_time == null))
                    _last_military_time = value ? last_military_time : (int?)null;
            }
        }
        private bool ShouldSerializelast_military_time() { return last_military_timeSpecified; }
        private void Resetlast_military_time() { last_military_timeSpecified = false; }

        /// <summary>
        /// Unlike the scalars, there is no Specified property here, because presence is simply
        /// whether the reference is null.
        /// </summary>
        private Battle _battle;
        [ProtoMember(3, IsRequired = false, Name=@"battle", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Battle battle
        {
            get { return _battle; }
            set { _battle = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sent when a battle ends. The two lists hold per-side BattleSoulLeft entries, and the
    /// remaining scalars use the nullable-presence pattern.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ForcesWarBattleFinishRequest")]
    public class ForcesWarBattleFinishRequest : IExtensible
    {
        public ForcesWarBattleFinishRequest() {}

        /// <summary>
        /// There is no setter, so protobuf-net adds decoded items to this existing list, and
        /// callers fill it with Add. An empty list writes nothing, so empty and absent look the
        /// same on the wire.
        /// </summary>
        private readonly System.Collections.Generic.List<BattleSoulLeft> _leftAtk = new System.Collections.Generic.List<BattleSoulLeft>();
        /// <summary>
        /// A repeated field, so each element is written as its own entry under tag 1, in list
        /// order.
        /// </summary>
        [ProtoMember(1, Name=@"leftAtk", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<BattleSoulLeft> leftAtk
        {
            get { return _leftAtk; }
        }

        /// <summary>
        /// Works like leftAtk but under tag 2; the two lists are independent and may differ in
        /// length.
        /// </summary>
        private readonly System.Collections.Generic.List<BattleSoulLeft> _leftDef = new System.Collections.Generic.List<BattleSoulLeft>();
        [ProtoMember(2, Name=@"leftDef", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<BattleSoulLeft> leftDef
        {
            get { return _leftDef; }
        }

        /// <summary>
        /// Kept separate from the leftAtk list as a single integer under tag 3, with unset reading
        /// back as 0.
        /// </summary>
        private int? _leftAtkDogface;
        [ProtoMember(3, IsRequired = false, Name=@"leftAtkDogface", DataFormat = DataFormat.TwosComplement)]
        public int leftAtkDogface
        {
            get { return _leftAtkDogface ?? default(int); }
            set { _leftAtkDogface = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftAtkDogfaceSpecified
        {
            get { return _leftAtkDogface != null; }
            set
            {
                if (value == (_leftAtkDogface == null))
                    _leftAtkDogface = value ? leftAtkDogface : (int?)null;
            }
        }
        private bool ShouldSerializeleftAtkDogface() { return leftAtkDogfaceSpecified; }
        private void ResetleftAtkDogface() { leftAtkDogfaceSpecified = false; }

        /// <summary>
        /// Mirrors leftAtkDogface for the other list under tag 4, so both must be set for both to
        /// be sent.
        /// </summary>
        private int? _leftDefDogface;
        [ProtoMember(4, IsRequired = false, Name=@"leftDefDogface", DataFormat = DataFormat.TwosComplement)]
        public int leftDefDogface
        {
            get { return _leftDefDogface ?? default(int); }
            set { _leftDefDogface = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftDefDogfaceSpecified
        {
            get { return _leftDefDogface != null; }
            set
            {
                if (value == (_leftDefDogface == null))
                    _leftDefDogface = value ? leftDefDogface : (int?)null;
            }
        }
        private bool ShouldSerializeleftDefDogface() { return leftDefDogfaceSpecified; }
        private void ResetleftDefDogface() { leftDefDogfaceSpecified = false; }

        /// <summary>
        /// An int count under tag 5; 0 read from the getter does not prove the value was sent, so
        /// check leftSecondsSpecified.
        /// </summary>
        private int? _leftSeconds;
        [ProtoMember(5, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.TwosComplement)]
        public int leftSeconds
        {
            get { return _leftSeconds ?? default(int); }
            set { _leftSeconds = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool leftSecondsSpecified
        {
            get { return _leftSeconds != null; }
            set
            {
                if (value == (_leftSeconds == null))
                    _leftSeconds = value ? leftSeconds : (int?)null;
            }
        }
        private bool ShouldSerializeleftSeconds() { return leftSecondsSpecified; }
        private void ResetleftSeconds() { leftSecondsSpecified = false; }

        /// <summary>
        /// ship_id is 32-bit under tag 6, while ship_pk below is 64-bit under tag 7, and each one's
        /// presence is tracked on its own.
        /// </summary>
        private int? _ship_id;
        [ProtoMember(6, IsRequired = false, Name=@"ship_id", DataFormat = DataFormat.TwosComplement)]
        public int ship_id
        {
            get { return _ship_id ?? default(int); }
            set { _ship_id = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ship_idSpecified
        {
            get { return _ship_id != null; }
            set
            {
                if (value == (_ship_id == null))
                    _ship_id = value ? ship_id : (int?)null;
            }
        }
        private bool ShouldSerializeship_id() { return ship_idSpecified; }
        private void Resetship_id() { ship_idSpecified = false; }

        /// <summary>
        /// Uses long, so values beyond the int range survive; narrowing the type would truncate
        /// them.
        /// </summary>
        private long? _ship_pk;
        [ProtoMember(7, IsRequired = false, Name=@"ship_pk", DataFormat = DataFormat.TwosComplement)]
        public long ship_pk
        {
            get { return _ship_pk ?? default(long); }
            set { _ship_pk = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool ship_pkSpecified
        {
            get { return _ship_pk != null; }
            set
            {
                if (value == (_ship_pk == null))
                    _ship_pk = value ? ship_pk : (long?)null;
            }
        }
        private bool ShouldSerializeship_pk() { return ship_pkSpecified; }
        private void Resetship_pk() { ship_pkSpecified = false; }

        /// <summary>
        /// The same lazy extension storage as in the other two messages, kept per instance and not
        /// shared.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
