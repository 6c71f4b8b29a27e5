/*
 * Defines protobuf-net message contracts for request/response pairs: attacking, sweeping and
 * fetching the enemy of an event, opening a box, requesting a title reward and changing a soul's
 * battle state. Each optional scalar is held in a nullable backing field, where null means absent
 * on the wire. The public property reads a fallback when the field is absent, and the paired
 * Specified property reports or toggles presence. protobuf-net calls the ShouldSerialize and Reset
 * methods to skip absent fields, so only fields that were set are written. Every class also
 * implements IExtensible so unknown fields survive a read and write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{

    /// <summary>
    /// The contract Name and each ProtoMember tag number are what peers see on the wire, so
    /// renaming a C# member is harmless but changing a tag or a field's type breaks compatibility
    /// with existing senders and receivers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtkEventRequest")]
  public class AtkEventRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null here is the "not set" state; assigning through the public property, even the value 0,
    /// makes the field present and causes it to be written.
    /// </summary>
    private int? _event_id;
    private int? _difficult;

    /// <summary>
    /// Null and empty are distinct states: null means absent and is not written, while "" is
    /// present and written as a zero-length string.
    /// </summary>
    private string _matrix;
    private long? _ship_db_id;

    /// <summary>
    /// Holds any fields this contract does not declare; it stays null until
    /// Extensible.GetExtensionObject creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes the int as a plain varint, so small positive ids take one or two
    /// bytes, while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int event_id
    {
      // An unset field reads as 0, so callers cannot tell "never set" from "set to 0" by this
      // getter alone; for example a fresh request reads event_id == 0 with event_idSpecified
      // false, but after event_id = 0 it reads 0 with event_idSpecified true and the 0 is
      // serialized.
      get { return _event_id ?? default(int); }
      set { _event_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_idSpecified
    {
      get { return _event_id != null; }
      set
      {
        // The setter acts only when the requested state differs from the current one. Setting true
        // on an absent field stores the getter's fallback (0), making it present. Setting false on
        // a present field stores null. Setting true on a present field leaves its value unchanged.
        // Example: with _event_id = 5, assigning false gives false == false, so _event_id becomes
        // null.
        if (value == (_event_id == null))
          _event_id = value ? event_id : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerializeX and ResetX by name, so renaming the property without
    /// renaming these stops the absent-field skipping and writes 0 for unset fields.
    /// </summary>
    private bool ShouldSerializeevent_id() => event_idSpecified;
    private void Resetevent_id() => event_idSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int difficult
    {
      // Same fallback rule as event_id: an absent difficulty reads as 0.
      get { return _difficult ?? default(int); }
      set { _difficult = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool difficultSpecified
    {
      get { return _difficult != null; }
      set
      {
        if (value == (_difficult == null))
          _difficult = value ? difficult : (int?)null;
      }
    }
    private bool ShouldSerializedifficult() => difficultSpecified;
    private void Resetdifficult() => difficultSpecified = false;

    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 payload.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string matrix
    {
      // An absent matrix reads as "", and assigning null through this setter clears presence, just
      // as matrixSpecified = false does.
      get { return _matrix ?? ""; }
      set { _matrix = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool matrixSpecified
    {
      get { return _matrix != null; }
      set
      {
        // Turning presence on for an absent matrix stores "", so an empty string is then sent
        // rather than nothing.
        if (value == (_matrix == null))
          _matrix = value ? matrix : (string)null;
      }
    }
    private bool ShouldSerializematrix() => matrixSpecified;
    private void Resetmatrix() => matrixSpecified = false;

    /// <summary>
    /// 64-bit id, also written as a plain varint; the fallback when absent is 0L.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ship_db_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long ship_db_id
    {
      get { return _ship_db_id ?? default(long); }
      set { _ship_db_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ship_db_idSpecified
    {
      get { return _ship_db_id != null; }
      set
      {
        // Same toggle rule as event_id, with 0L as the value stored when presence is switched on.
        if (value == (_ship_db_id == null))
          _ship_db_id = value ? ship_db_id : (long?)null;
      }
    }
    private bool ShouldSerializeship_db_id() => ship_db_idSpecified;
    private void Resetship_db_id() => ship_db_idSpecified = false;

    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference; the
    /// field is passed by ref so the helper can create the extension store and keep it in this
    /// instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Reply to AtkEventRequest: a status code at tag 1 and an optional nested battle message at
    /// tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtkEventResponse")]
    public class AtkEventResponse : global::ProtoBuf.IExtensible
    {
        private EventResult? _result;
        private Battle _battle;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The enum travels as the varint of its underlying integer value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventResult result
        {
            // An absent result reads as EVENT_SUCCESS, so a reply that omits tag 1 looks
            // successful; check resultSpecified to tell the two apart.
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (EventResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// Message-typed members have no Specified pair: presence is simply a non-null reference,
        /// and protobuf-net does not write null members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Battle battle
        {
            get { return _battle; }
            set { _battle = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sweep request carrying the event, its difficulty and a count; each field is optional and
    /// falls back to 0 when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SweepEventRequest")]
    public class SweepEventRequest : global::ProtoBuf.IExtensible
    {
        private int? _event_id;
        private int? _difficult;
        private int? _num;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_idSpecified
        {
            get { return _event_id != null; }
            set
            {
                if (value == (_event_id == null))
                    _event_id = value ? event_id : (int?)null;
            }
        }
        private bool ShouldSerializeevent_id() => event_idSpecified;
        private void Resetevent_id() => event_idSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficult
        {
            get { return _difficult ?? default(int); }
            set { _difficult = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool difficultSpecified
        {
            get { return _difficult != null; }
            set
            {
                if (value == (_difficult == null))
                    _difficult = value ? difficult : (int?)null;
            }
        }
        private bool ShouldSerializedifficult() => difficultSpecified;
        private void Resetdifficult() => difficultSpecified = false;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            // num has no range check here; 0 is both the fallback and a value that can be sent
            // explicitly.
            get { return _num ?? default(int); }
            set { _num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpecified
        {
            get { return _num != null; }
            set
            {
                if (value == (_num == null))
                    _num = value ? num : (int?)null;
            }
        }
        private bool ShouldSerializenum() => numSpecified;
        private void Resetnum() => numSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to SweepEventRequest: a status code plus a repeated list of rewards.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SweepEventResponse")]
    public class SweepEventResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private EventResult? _result;
        /// <summary>
        /// The list is created with the instance and never replaced, so reward is never null;
        /// deserialization appends into it, and callers add to or clear it rather than assigning a
        /// new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleReward> _reward = new global::System.Collections.Generic.List<BattleReward>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventResult result
        {
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (EventResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// Repeated field: each BattleReward is written as its own length-prefixed entry under tag
        /// 2, and an empty list writes nothing. It has no IsRequired setting or Specified pair
        /// because emptiness already means absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleReward> reward => _reward;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Asks for the enemy of an event at a given difficulty; same optional-int pattern as the other
    /// requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetEventEnemyRequest")]
    public class GetEventEnemyRequest : global::ProtoBuf.IExtensible
    {
        private int? _event_id;
        private int? _difficult;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_idSpecified
        {
            get { return _event_id != null; }
            set
            {
                if (value == (_event_id == null))
                    _event_id = value ? event_id : (int?)null;
            }
        }
        private bool ShouldSerializeevent_id() => event_idSpecified;
        private void Resetevent_id() => event_idSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficult
        {
            get { return _difficult ?? default(int); }
            set { _difficult = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool difficultSpecified
        {
            get { return _difficult != null; }
            set
            {
                if (value == (_difficult == null))
                    _difficult = value ? difficult : (int?)null;
            }
        }
        private bool ShouldSerializedifficult() => difficultSpecified;
        private void Resetdifficult() => difficultSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetEventEnemyResponse")]
    public class GetEventEnemyResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the other responses, tag 1 here is the nested defer message and result is tag 2,
        /// so the two cannot share one wire layout.
        /// </summary>
        private BattleRole _defer;
        private EventResult? _result;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"defer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleRole defer
        {
            get { return _defer; }
            set { _defer = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EventResult result
        {
            // An absent result again reads as EVENT_SUCCESS even though it sits at tag 2.
            get { return _result ?? EventResult.EVENT_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (EventResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identifies a box within an event; both ids fall back to 0 when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OpenBoxRequest")]
    public class OpenBoxRequest : global::ProtoBuf.IExtensible
    {
        private int? _event_id;
        private int? _box_id;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_idSpecified
        {
            get { return _event_id != null; }
            set
            {
                if (value == (_event_id == null))
                    _event_id = value ? event_id : (int?)null;
            }
        }
        private bool ShouldSerializeevent_id() => event_idSpecified;
        private void Resetevent_id() => event_idSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int box_id
        {
            get { return _box_id ?? default(int); }
            set { _box_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool box_idSpecified
        {
            get { return _box_id != null; }
            set
            {
                if (value == (_box_id == null))
                    _box_id = value ? box_id : (int?)null;
            }
        }
        private bool ShouldSerializebox_id() => box_idSpecified;
        private void Resetbox_id() => box_idSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OpenBoxResponse")]
    public class OpenBoxResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means absent; open_box reads "" in that case, as with matrix.
        /// </summary>
        private string _open_box;
        private CommonReward _reward;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"open_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string open_box
        {
            get { return _open_box ?? ""; }
            set { _open_box = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool open_boxSpecified
        {
            get { return _open_box != null; }
            set
            {
                if (value == (_open_box == null))
                    _open_box = value ? open_box : (string)null;
            }
        }
        private bool ShouldSerializeopen_box() => open_boxSpecified;
        private void Resetopen_box() => open_boxSpecified = false;

        /// <summary>
        /// A single nested CommonReward, unlike the BattleReward list in SweepEventResponse; null
        /// means absent and nothing is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries no declared fields, so a fresh instance serializes to zero bytes; only extension
    /// data held in extensionObject would add content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetTitleRewardRequest")]
    public class GetTitleRewardRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Single optional 64-bit id; the wire name keeps the camelCase spelling soulDbId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeSoulBattleStateRequest")]
    public class ChangeSoulBattleStateRequest : global::ProtoBuf.IExtensible
    {
        private long? _soulDbId;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soulDbId
        {
            // An absent id reads as 0L; soulDbIdSpecified tells that apart from an explicit 0.
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soulDbIdSpecified
        {
            get { return _soulDbId != null; }
            set
            {
                if (value == (_soulDbId == null))
                    _soulDbId = value ? soulDbId : (long?)null;
            }
        }
        private bool ShouldSerializesoulDbId() => soulDbIdSpecified;
        private void ResetsoulDbId() => soulDbIdSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses ExpeditionResult rather than EventResult, so a status from the event replies cannot be
    /// reused here without conversion.
    /// </summary>
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name = @"ChangeSoulBattleStateResponse")]
    public class ChangeSoulBattleStateResponse : global::ProtoBuf.IExtensible
    {
        private ExpeditionResult? _result;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ExpeditionResult result
        {
            // An absent result reads as EXPEDITION_SUCCESS; resultSpecified reports whether tag 1
            // was actually present.
            get { return _result ?? ExpeditionResult.EXPEDITION_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (ExpeditionResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
