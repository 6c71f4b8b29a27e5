/*
 * Declares protobuf-net message contracts for world-boss exchanges: request and response pairs for
 * inspiring, peeking, finishing a peek, clearing or speeding up a revive cooldown, fetching
 * retention and rank info, picking prizes and exiting, plus the SoulDamageUnit element type. Each
 * optional scalar is kept in a nullable backing field, so the class can tell "never set" apart
 * from "set to the default value". A paired ...Specified flag plus private
 * ShouldSerialize.../Reset... methods expose that state to the serializer and to callers. Repeated
 * fields are get-only lists created with the object, so deserialization adds into them. Every
 * class keeps an extension slot that holds fields the contract does not declare, so those fields
 * survive a read and a later write.
 */
namespace com.torlebex.xxjn.proto {
    /// <summary>
    /// InspireRequest declares no members, so the message carries no declared fields. Only unknown
    /// fields kept in its extension slot are written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InspireRequest")]
    public class InspireRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as null and is filled lazily through GetExtensionObject. It holds fields read
        /// from the wire that have no ProtoMember in this class, so they are written back out on
        /// reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit IExtensible implementation that protobuf-net calls during reads and
        /// writes. When createIfMissing is false and nothing was stored, the shared helper returns
        /// null rather than allocating a store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply to InspireRequest. It carries an optional result code and an optional morale value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InspireResponse")]
    public class InspireResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value means field 1 was absent on the wire or was cleared. The public getter
        /// hides this by returning WORLDBOSS_SUCCESS.
        /// </summary>
        private com.torlebex.xxjn.proto.WorldbossResult? _result;
        private int? _morale;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// TwosComplement writes the enum as a plain varint, not zigzag. Negative values therefore
        /// take the full ten-byte encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.WorldbossResult result
        {
            // A reply that omits the result reads as success here. Check resultSpecified when
            // absence has to be told apart from an explicit success.
            get { return _result ?? com.torlebex.xxjn.proto.WorldbossResult.WORLDBOSS_SUCCESS; }
            set { _result = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output, and Browsable(false) hides it in
        /// property grids. It exists for presence checks, not as data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // The field changes only when the requested presence differs from the current one.
            // Example: _result null, set true, so true == (null == null) holds and _result becomes
            // the getter's default WORLDBOSS_SUCCESS. Already set and set true again, the test
            // fails and the stored code is kept. Set false while present, and it clears to null.
            set { if (value == (_result == null)) _result = value ? this.result : (com.torlebex.xxjn.proto.WorldbossResult?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by name and writes field 1 only when it returns
        /// true. An unset result is therefore left off the wire rather than sent as success.
        /// </summary>
        private bool ShouldSerializeresult() => resultSpecified;
        /// <summary>
        /// This follows the Reset&lt;Name&gt; convention of System.ComponentModel. It makes the
        /// property absent again, so the next serialization skips it.
        /// </summary>
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// morale is field 2 and uses the same presence pattern as result. An absent value reads as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"morale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int morale
        {
            get { return _morale ?? default(int); }
            set { _morale = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool moraleSpecified
        {
            get { return _morale != null; }
            // Setting moraleSpecified to true on an empty field stores 0. The flag cannot be used
            // to restore a value that was cleared earlier.
            set { if (value == (_morale == null)) _morale = value ? this.morale : (int?)null; }
        }
        private bool ShouldSerializemorale() => moraleSpecified;
        private void Resetmorale() => moraleSpecified = false;

    }

    /// <summary>
    /// Request with three optional fields on tags 1, 3 and 4. Only the fields actually assigned are
    /// written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PeekRequest")]
    public class PeekRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing store for the type field. A null value leaves field 1 out of the output.
        /// </summary>
        private int? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        private string _matrix;
        /// <summary>
        /// DataFormat.Default writes the string as a length-delimited UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string matrix
        {
            // An unset matrix reads as an empty string, never null. Use matrixSpecified to tell
            // "unset" from "set to empty".
            get { return _matrix ?? string.Empty; }
            set { _matrix = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool matrixSpecified
        {
            get { return _matrix != null; }
            // Assigning null through the matrix setter has the same effect as setting
            // matrixSpecified to false.
            set { if (value == (_matrix == null)) _matrix = value ? this.matrix : (string)null; }
        }
        private bool ShouldSerializematrix() => matrixSpecified;
        private void Resetmatrix() => matrixSpecified = false;

        /// <summary>
        /// This is a 64-bit id. Under TwosComplement, large or negative values still fit in a
        /// single varint of up to ten bytes.
        /// </summary>
        private long? _rsId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Setting rsIdSpecified to true on an empty field stores 0L. Setting it to true when a
            // value is already present keeps that value.
            set { if (value == (_rsId == null)) _rsId = value ? this.rsId : (long?)null; }
        }
        private bool ShouldSerializersId() => rsIdSpecified;
        private void ResetrsId() => rsIdSpecified = false;

        /// <summary>
        /// The extension slot on PeekRequest works the same way as the one on InspireRequest.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
   }

    /// <summary>
    /// Reply to PeekRequest. It carries a result code, a list of per-soul damage entries and three
    /// optional counters.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PeekResponse")]
    public class PeekResponse : global::ProtoBuf.IExtensible
    {
        private com.torlebex.xxjn.proto.WorldbossResult? _result;
        private int? _killPoint;
        private int? _freePeekNum;
        private int? _state;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and is readonly, so the property never returns null. Callers
        /// fill it with Add or Clear, never by assignment.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.SoulDamageUnit> _soulDamageUnit = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.SoulDamageUnit>();
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.WorldbossResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.WorldbossResult.WORLDBOSS_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? this.result : (com.torlebex.xxjn.proto.WorldbossResult?)null; }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// This repeated field has no IsRequired option and no Specified flag. Presence is judged
        /// by whether the list has entries, and an empty list writes nothing. On read, protobuf-net
        /// adds each decoded element to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"soulDamageUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.SoulDamageUnit> soulDamageUnit
        {
            // There is no setter, so the serializer has to populate the list through the getter.
            // Reusing one instance for a second deserialization appends to the entries already
            // there.
            get { return _soulDamageUnit; }
        }

        /// <summary>
        /// killPoint uses the same presence pattern. An absent field reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"killPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int killPoint
        {
            get { return _killPoint ?? default(int); }
            set { _killPoint = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool killPointSpecified
        {
            get { return _killPoint != null; }
            set { if (value == (_killPoint == null)) _killPoint = value ? this.killPoint : (int?)null; }
        }
        private bool ShouldSerializekillPoint() => killPointSpecified;
        private void ResetkillPoint() => killPointSpecified = false;

        /// <summary>
        /// freePeekNum is field 4. An absent value reads as 0, which looks the same as an explicit
        /// zero unless freePeekNumSpecified is checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"freePeekNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freePeekNum
        {
            get { return _freePeekNum ?? default(int); }
            set { _freePeekNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool freePeekNumSpecified
        {
            get { return _freePeekNum != null; }
            set { if (value == (_freePeekNum == null)) _freePeekNum = value ? this.freePeekNum : (int?)null; }
        }
        private bool ShouldSerializefreePeekNum() => freePeekNumSpecified;
        private void ResetfreePeekNum() => freePeekNumSpecified = false;

        /// <summary>
        /// state is sent as a plain int, not as an enum type. Any range rules live with the code
        /// that reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state ?? default(int); }
            set { _state = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get { return _state != null; }
            set { if (value == (_state == null)) _state = value ? this.state : (int?)null; }
        }
        private bool ShouldSerializestate() => stateSpecified;
        private void Resetstate() => stateSpecified = false;
    }

    /// <summary>
    /// An element of PeekResponse.soulDamageUnit. Each entry pairs a 64-bit id with an int damage
    /// value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SoulDamageUnit")]
    public class SoulDamageUnit : global::ProtoBuf.IExtensible {
        private long? _soulDbId;
        private int? _damage;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// soulDbId reads as 0 when absent. The getter alone cannot tell an entry with no id from
        /// one whose id is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soulDbId
        {
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool soulDbIdSpecified
        {
            get { return _soulDbId != null; }
            // The Specified setter has the same rule as on the other classes: it changes state
            // only when the requested presence differs from the current one.
            set { if (value == (_soulDbId == null)) _soulDbId = value ? this.soulDbId : (long?)null; }
        }
        private bool ShouldSerializesoulDbId() => soulDbIdSpecified;
        private void ResetsoulDbId() => soulDbIdSpecified = false;

        /// <summary>
        /// damage is a 32-bit int. Totals built by summing entries can overflow int unless the
        /// caller widens them first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int damage
        {
            get { return _damage ?? default(int); }
            set { _damage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool damageSpecified
        {
            get { return _damage != null; }
            set { if (value == (_damage == null)) _damage = value ? this.damage : (int?)null; }
        }
        private bool ShouldSerializedamage() => damageSpecified;
        private void Resetdamage() => damageSpecified = false;
    }

    /// <summary>
    /// PeekFinishRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PeekFinishRequest")]
    public class PeekFinishRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to PeekFinishRequest. It carries only an optional reviveCd.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PeekFinishResponse")]
    public class PeekFinishResponse : global::ProtoBuf.IExtensible
    {
        private int? _reviveCd;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// reviveCd is field 1 here, but field 2 in AccelerationReviveCdResponse. Tag numbers are
        /// set per message and must match the peer's definition.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reviveCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reviveCd
        {
            get { return _reviveCd ?? default(int); }
            set { _reviveCd = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reviveCdSpecified
        {
            get { return _reviveCd != null; }
            set { if (value == (_reviveCd == null)) _reviveCd = value ? this.reviveCd : (int?)null; }
        }
        private bool ShouldSerializereviveCd() => reviveCdSpecified;
        private void ResetreviveCd() => reviveCdSpecified = false;
    }

    /// <summary>
    /// ClearReviveCdRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClearReviveCdRequest")]
    public class ClearReviveCdRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply to ClearReviveCdRequest. It carries only an optional result code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClearReviveCdResponse")]
    public class ClearReviveCdResponse : global::ProtoBuf.IExtensible
    {
        private com.torlebex.xxjn.proto.WorldbossResult? _result;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.WorldbossResult result
        {
            // An absent result reads as WORLDBOSS_SUCCESS, so an empty reply looks successful to
            // code that reads result directly.
            get { return _result ?? com.torlebex.xxjn.proto.WorldbossResult.WORLDBOSS_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? this.result : (com.torlebex.xxjn.proto.WorldbossResult?)null; }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;
    }

    /// <summary>
    /// AccelerationReviveCdRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccelerationReviveCdRequest")]
    public class AccelerationReviveCdRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply to AccelerationReviveCdRequest. It carries a result code on tag 1 and the cooldown
    /// value on tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccelerationReviveCdResponse")]
    public class AccelerationReviveCdResponse : global::ProtoBuf.IExtensible
    {
        private com.torlebex.xxjn.proto.WorldbossResult? _result;
        private int? _reviveCd;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.WorldbossResult result
        {
            get { return _result ?? com.torlebex.xxjn.proto.WorldbossResult.WORLDBOSS_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? this.result : (com.torlebex.xxjn.proto.WorldbossResult?)null; }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// An absent reviveCd reads as 0. Check reviveCdSpecified before treating 0 as a value the
        /// peer sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reviveCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reviveCd
        {
            get { return _reviveCd ?? default(int); }
            set { _reviveCd = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reviveCdSpecified
        {
            get { return _reviveCd != null; }
            set { if (value == (_reviveCd == null)) _reviveCd = value ? this.reviveCd : (int?)null; }
        }
        private bool ShouldSerializereviveCd() => reviveCdSpecified;
        private void ResetreviveCd() => reviveCdSpecified = false;
    }


    /// <summary>
    /// GetRetentionInfoRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRetentionInfoRequest")]
    public class GetRetentionInfoRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to GetRetentionInfoRequest. It carries a kill flag, the caller's own rank entry, a
    /// rank list, a list of ints and a result code. Unlike the other replies, result sits on tag 5
    /// here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRetentionInfoResponse")]
    public class GetRetentionInfoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null value means haveKiller was not sent, and the getter then returns false.
        /// </summary>
        private bool? _haveKiller;
        private global::com.torlebex.xxjn.proto.WbRankUnit _myrank;
        private com.torlebex.xxjn.proto.WorldbossResult? _result;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint of 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"haveKiller", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool haveKiller
        {
            get { return _haveKiller ?? default(bool); }
            set { _haveKiller = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool haveKillerSpecified
        {
            get { return _haveKiller != null; }
            set { if (value == (_haveKiller == null)) _haveKiller = value ? this.haveKiller : (bool?)null; }
        }
        private bool ShouldSerializehaveKiller() => haveKillerSpecified;
        private void ResethaveKiller() => haveKillerSpecified = false;

        /// <summary>
        /// myrank is a nested message held by reference with no Specified pair. Null means absent
        /// and is not written. DefaultValue(null) marks null as this member's default, and after a
        /// read it can still be null, so callers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"myrank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torlebex.xxjn.proto.WbRankUnit myrank
        {
            get { return _myrank; }
            set { _myrank = value; }
        }
        /// <summary>
        /// The list is readonly and created up front, so ranks never returns null. Decoded
        /// WbRankUnit entries are appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.WbRankUnit> _ranks = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.WbRankUnit>();
        [global::ProtoBuf.ProtoMember(3, Name = @"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.WbRankUnit> ranks
        {
            get { return _ranks; }
        }

        private readonly global::System.Collections.Generic.List<int> _rewardHp = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked, each int is written as its own tag 4 entry. Order in the list is kept
        /// across a round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"rewardHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> rewardHp
        {
            get { return _rewardHp; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.WorldbossResult result
        {
            // The same success fallback as in the other replies applies here, even though result
            // is on tag 5 in this message.
            get { return _result ?? com.torlebex.xxjn.proto.WorldbossResult.WORLDBOSS_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // Setting resultSpecified to true on an empty field fills in WORLDBOSS_SUCCESS, which
            // is then written out on serialization.
            set { if (value == (_result == null)) _result = value ? this.result : (com.torlebex.xxjn.proto.WorldbossResult?)null; }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;
    }

    /// <summary>
    /// PickPrizeRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PickPrizeRequest")]
    public class PickPrizeRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Reply to PickPrizeRequest. Its only declared member is a list of ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PickPrizeResponse")]
    public class PickPrizeResponse : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        private readonly global::System.Collections.Generic.List<int> _prizeId = new global::System.Collections.Generic.List<int>();
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// prizeId is read from and written to tag 2. The number must match the sender's
        /// definition, or the entries are routed into the extension slot instead of this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"prizeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> prizeId {
            get { return _prizeId; }
        }
    }


    /// <summary>
    /// ExitRequest declares no fields. Only extension data, if any, is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExitRequest")]
    public class ExitRequest : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
