/*
 * Defines protobuf-net message contracts exchanged when a battle ends: a request carrying two
 * lists of BattleSoulLeft entries plus optional counts and seconds, and a response carrying a
 * type, a win value and a nested BattleReward. Each optional scalar sits in a nullable field so
 * its presence survives a round trip. The public property hides null behind a fallback value,
 * while the paired Specified property and the ShouldSerialize and Reset methods expose and control
 * presence. Repeated fields are read-only lists filled in place, and each class keeps an extension
 * object for tags it does not declare.
 */
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Element type of the request's leftAtk and leftDef lists; it holds an optional pos and curHp,
    /// each written only when set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleSoulLeft")]
    public class BattleSoulLeft : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was never set or was absent on the wire; the pos getter turns that
        /// into 0.
        /// </summary>
        private int? _pos;
        private int? _curHp;
        /// <summary>
        /// Lazily created store for tags on the wire that this contract does not declare, reached
        /// only through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the value as a plain varint, so small non-negative values stay
        /// short while any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos
        {
            // Reading an unset pos returns 0, the same as an explicit 0; check posSpecified to
            // tell them apart.
            get { return _pos ?? default(int); }
            set { _pos = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool posSpecified
        {
            get { return _pos != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true
                // while _pos is null stores this.pos, which is 0, so the field becomes present and
                // is written. Setting false while it holds, say, 7 drops it to null. Setting true
                // while it already holds 7 leaves 7 in place.
                if (value == (_pos == null)) _pos = value ? this.pos : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializepos before writing tag 1 and skips the field when it
        /// returns false; Resetpos clears presence through the same flag.
        /// </summary>
        private bool ShouldSerializepos() { return posSpecified; }
        private void Resetpos() { posSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curHp
        {
            get { return _curHp ?? default(int); }
            set { _curHp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool curHpSpecified
        {
            get { return _curHp != null; }
            set
            {
                // Same toggle as posSpecified: only a change of state touches _curHp, and turning
                // it on while unset stores 0.
                if (value == (_curHp == null)) _curHp = value ? this.curHp : (int?)null;
            }
        }
        private bool ShouldSerializecurHp() { return curHpSpecified; }
        private void ResetcurHp() { curHpSpecified = false; }

        #region IExtensible
        /// <summary>
        /// Passes the field by ref so Extensible can create the extension object on first demand
        /// when createIfMissing is true and reuse it on later calls.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Reports a finished battle with a battle type, two lists of BattleSoulLeft entries, two
    /// optional counts and an optional seconds value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleFinishRequest")]
    public class BattleFinishRequest : global::ProtoBuf.IExtensible
    {
        private BattleType? _type;
        private int? _leftAtkDogface;
        private int? _leftDefDogface;
        private int? _leftSeconds;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BattleType type
        {
            // An unset type reads as BATTLE_ECTYPE rather than the enum's zero value, yet
            // typeSpecified stays false and nothing is written until the property is assigned.
            get { return _type ?? BattleType.BATTLE_ECTYPE; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                // Turning the flag on while _type is null stores BATTLE_ECTYPE, the getter's
                // fallback, so that value then goes on the wire.
                if (value == (_type == null)) _type = value ? this.type : (BattleType?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// Repeated field with no setter: the list is created with the object, deserializing
        /// appends to it, and callers add entries rather than replace it. An empty list writes
        /// nothing, and there is no Specified flag for it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleSoulLeft> _leftAtk = new global::System.Collections.Generic.List<BattleSoulLeft>();
        [global::ProtoBuf.ProtoMember(2, Name = @"leftAtk", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleSoulLeft> leftAtk
        {
            get { return _leftAtk; }
        }

        /// <summary>
        /// Same rules as _leftAtk, on tag 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleSoulLeft> _leftDef = new global::System.Collections.Generic.List<BattleSoulLeft>();
        [global::ProtoBuf.ProtoMember(3, Name = @"leftDef", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleSoulLeft> leftDef
        {
            get { return _leftDef; }
        }

        /// <summary>
        /// Any assigned value, including 0, is written, because presence is tracked by the nullable
        /// field and not by comparing against 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"leftAtkDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_leftAtkDogface == null)) _leftAtkDogface = value ? this.leftAtkDogface : (int?)null;
            }
        }
        private bool ShouldSerializeleftAtkDogface() { return leftAtkDogfaceSpecified; }
        private void ResetleftAtkDogface() { leftAtkDogfaceSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"leftDefDogface", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_leftDefDogface == null)) _leftDefDogface = value ? this.leftDefDogface : (int?)null;
            }
        }
        private bool ShouldSerializeleftDefDogface() { return leftDefDogfaceSpecified; }
        private void ResetleftDefDogface() { leftDefDogfaceSpecified = false; }

        /// <summary>
        /// leftSeconds follows the same presence rules; an unset value reads as 0 and is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftSeconds
        {
            get { return _leftSeconds ?? default(int); }
            set { _leftSeconds = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftSecondsSpecified
        {
            get { return _leftSeconds != null; }
            set
            {
                if (value == (_leftSeconds == null)) _leftSeconds = value ? this.leftSeconds : (int?)null;
            }
        }
        private bool ShouldSerializeleftSeconds() { return leftSecondsSpecified; }
        private void ResetleftSeconds() { leftSecondsSpecified = false; }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Declares only tags 2, 4 and 5. Tag numbers must match the peer's schema, so renumbering them
    /// to close the gaps would break decoding. Tags that are not declared here end up in the
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleFinishResponse")]
    public class BattleFinishResponse : global::ProtoBuf.IExtensible
    {
        private BattleType? _type;
        private int? _win;
        private BattleReward _reward;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BattleType type
        {
            // Same BATTLE_ECTYPE fallback as the request, though here the type travels on tag 2
            // rather than tag 1.
            get { return _type ?? BattleType.BATTLE_ECTYPE; }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null)) _type = value ? this.type : (BattleType?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// An unset win reads as 0; winSpecified distinguishes a 0 that was sent from an absent
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int win
        {
            get { return _win ?? default(int); }
            set { _win = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winSpecified
        {
            get { return _win != null; }
            set
            {
                if (value == (_win == null)) _win = value ? this.win : (int?)null;
            }
        }
        private bool ShouldSerializewin() { return winSpecified; }
        private void Resetwin() { winSpecified = false; }

        /// <summary>
        /// A nested message with no Specified pair: presence is simply non-null. An absent reward
        /// reads as null, so callers must check before dereferencing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Reward contents attached to a response: six optional int counters plus the item and exp
    /// lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BattleReward")]
    public class BattleReward : global::ProtoBuf.IExtensible
    {
        private int? _gold;
        private int? _diamond;
        private int? _arenaFame;
        private int? _arenaScore;
        private int? _jade;
        private int? _event_point;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldSpecified
        {
            get { return _gold != null; }
            set
            {
                // Turning goldSpecified on while unset stores 0, so the reward then explicitly
                // carries a gold of 0.
                if (value == (_gold == null)) _gold = value ? this.gold : (int?)null;
            }
        }
        private bool ShouldSerializegold() { return goldSpecified; }
        private void Resetgold() { goldSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified
        {
            get { return _diamond != null; }
            set
            {
                if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null;
            }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// Repeated tag 3. Like the request lists, it is read-only and filled in place, and an
        /// empty list is simply not written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDrop> _item = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(3, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> item
        {
            get { return _item; }
        }

        private readonly global::System.Collections.Generic.List<BattleExp> _exp = new global::System.Collections.Generic.List<BattleExp>();
        [global::ProtoBuf.ProtoMember(4, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleExp> exp
        {
            get { return _exp; }
        }

        /// <summary>
        /// Tags 5 to 8 come after the two lists, and each follows the same nullable presence
        /// pattern as gold.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"arenaFame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int arenaFame
        {
            get { return _arenaFame ?? default(int); }
            set { _arenaFame = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool arenaFameSpecified
        {
            get { return _arenaFame != null; }
            set
            {
                if (value == (_arenaFame == null)) _arenaFame = value ? this.arenaFame : (int?)null;
            }
        }
        private bool ShouldSerializearenaFame() { return arenaFameSpecified; }
        private void ResetarenaFame() { arenaFameSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int arenaScore
        {
            get { return _arenaScore ?? default(int); }
            set { _arenaScore = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool arenaScoreSpecified
        {
            get { return _arenaScore != null; }
            set
            {
                if (value == (_arenaScore == null)) _arenaScore = value ? this.arenaScore : (int?)null;
            }
        }
        private bool ShouldSerializearenaScore() { return arenaScoreSpecified; }
        private void ResetarenaScore() { arenaScoreSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"jade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int jade
        {
            get { return _jade ?? default(int); }
            set { _jade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool jadeSpecified
        {
            get { return _jade != null; }
            set
            {
                if (value == (_jade == null)) _jade = value ? this.jade : (int?)null;
            }
        }
        private bool ShouldSerializejade() { return jadeSpecified; }
        private void Resetjade() { jadeSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"event_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_point
        {
            get { return _event_point ?? default(int); }
            set { _event_point = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_pointSpecified
        {
            get { return _event_point != null; }
            set
            {
                // Same state-change toggle as the other flags; enabling it while unset stores 0
                // for event_point.
                if (value == (_event_point == null)) _event_point = value ? this.event_point : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by appending the exact property
        /// name. Renaming event_point therefore requires renaming these two methods as well, or its
        /// presence handling is lost.
        /// </summary>
        private bool ShouldSerializeevent_point() { return event_pointSpecified; }
        private void Resetevent_point() { event_pointSpecified = false; }

        #region IExtensible
        /// <summary>
        /// Same lazy extension storage as the other contracts; unknown tags inside a reward are
        /// kept here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
