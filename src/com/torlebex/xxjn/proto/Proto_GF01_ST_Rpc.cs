/*
 * Defines protobuf-net message classes for a chat-cache reply, a reward bundle with item drops, a
 * chapter-star reward request and response, and an ectype attack request and response that carries
 * a Battle between two roles. Most optional scalars sit in a nullable backing field, which keeps
 * presence apart from value. The public getter substitutes a default, a paired ...Specified flag
 * reports or toggles presence, and ShouldSerialize/Reset methods let protobuf-net write only the
 * fields that were set. Nested messages and lists are plain references, so responses embed
 * CommonReward or Battle, and those embed ItemDrop or BattleRole. Every class keeps an extension
 * store so that fields this code does not declare survive a read and rewrite.
 */
#pragma warning disable CS1591, CS0612
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// The numbers in ProtoMember, not the order of members, fix the wire layout. Renumbering a
    /// field breaks compatibility with any peer that already encodes it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetChatCacheResponse")]
    public class GetChatCacheResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// result has no nullable backing and no Specified pair. IsRequired marks it as always
        /// expected on the wire, so there is no way to express "absent".
        /// </summary>
        private ChatResult _result;
        /// <summary>
        /// The list is readonly and exposed without a setter, so callers add or clear entries in
        /// place. Deserializing appends to this same instance, and an empty list writes no entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatUnit> _unit = new global::System.Collections.Generic.List<ChatUnit>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChatResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChatUnit> unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// When the field is unset the getter reads 0, which looks the same as an explicit 0. Only
        /// last_offline_timeSpecified tells the two apart.
        /// </summary>
        private int? _last_offline_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int last_offline_time
        {
            get { return _last_offline_time ?? default(int); }
            set { _last_offline_time = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_offline_timeSpecified
        {
            get { return _last_offline_time != null; }
            set
            {
                // The setter acts only when the requested presence differs from the current one.
                // On an unset instance, setting true stores the getter's 0, so 0 is now written.
                // After the value is set to 42, setting false nulls it and the getter falls back
                // to 0. Setting true while it holds 42 changes nothing.
                if (value == (_last_offline_time == null)) _last_offline_time = value
                    ? this.last_offline_time : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net checks ShouldSerialize plus the member name and skips the field when it
        /// returns false, so an unset value is left off the wire rather than sent as 0.
        /// </summary>
        private bool ShouldSerializelast_offline_time() => last_offline_timeSpecified;
        /// <summary>
        /// Clears presence through the flag setter, which leaves the backing field null.
        /// </summary>
        private void Resetlast_offline_time() => last_offline_timeSpecified = false;

        /// <summary>
        /// Holds wire fields that match no ProtoMember in this class, so they are kept when the
        /// object is read and written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which creates the store lazily and only when createIfMissing
        /// is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Each currency amount here is optional on its own, and drops are listed separately in item.
    /// RecChapterStarRewardResponse embeds this type as its reward.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonReward")]
    public class CommonReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An unset energy reads 0. Check energySpecified to tell "not part of this reward" from an
        /// explicit zero.
        /// </summary>
        private int? _energy;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy
        {
            get { return _energy ?? default(int); }
            set { _energy = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool energySpecified
        {
            get { return _energy != null; }
            set
            {
                // Setting energySpecified to true on a fresh object makes 0 present, so 0 is
                // written for tag 1.
                if (value == (_energy == null)) _energy = value
                    ? this.energy : (int?)null;
            }
        }
        private bool ShouldSerializeenergy() => energySpecified;
        private void Resetenergy() => energySpecified = false;

        /// <summary>
        /// gold follows the same pattern as energy: unset reads 0, and presence is tracked
        /// separately.
        /// </summary>
        private int? _gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_gold == null)) _gold = value
                    ? this.gold : (int?)null;
            }
        }
        private bool ShouldSerializegold() => goldSpecified;
        private void Resetgold() => goldSpecified = false;

        /// <summary>
        /// diamond also reads 0 when unset. Presence is separate from the value.
        /// </summary>
        private int? _diamond;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_diamond == null)) _diamond = value
                    ? this.diamond : (int?)null;
            }
        }
        private bool ShouldSerializediamond() => diamondSpecified;
        private void Resetdiamond() => diamondSpecified = false;

        /// <summary>
        /// This is a repeated field of nested ItemDrop messages. Order is kept and duplicate
        /// entries are not merged. The list cannot be replaced, only edited.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDrop> _item = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(4, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> item
        {
            get { return _item; }
        }

        /// <summary>
        /// arenaScore is optional and reads 0 when absent.
        /// </summary>
        private int? _arenaScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_arenaScore == null)) _arenaScore = value
                    ? this.arenaScore : (int?)null;
            }
        }
        private bool ShouldSerializearenaScore() => arenaScoreSpecified;
        private void ResetarenaScore() => arenaScoreSpecified = false;

        /// <summary>
        /// jade is optional and reads 0 when absent.
        /// </summary>
        private int? _jade;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"jade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_jade == null)) _jade = value
                    ? this.jade : (int?)null;
            }
        }
        private bool ShouldSerializejade() => jadeSpecified;
        private void Resetjade() => jadeSpecified = false;

        /// <summary>
        /// Unlike the other amounts, goldMulti falls back to 1.0, not 0. An unset value reads 1.0,
        /// and goldMultiSpecified = true on an unset instance stores 1.0 explicitly.
        /// </summary>
        private double? _goldMulti;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"goldMulti", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double goldMulti
        {
            get { return _goldMulti ?? 1D; }
            set { _goldMulti = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldMultiSpecified
        {
            get { return _goldMulti != null; }
            set
            {
                if (value == (_goldMulti == null)) _goldMulti = value
                    ? this.goldMulti : (double?)null;
            }
        }
        /// <summary>
        /// ShouldSerialize tests presence, not value. So an explicitly assigned 1.0 is still
        /// written even though it equals the fallback.
        /// </summary>
        private bool ShouldSerializegoldMulti() => goldMultiSpecified;
        private void ResetgoldMulti() => goldMultiSpecified = false;

        /// <summary>
        /// Keeps fields that match no ProtoMember in this class for a later rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The enum is nested in CommonReward and defines only wire values 0 and 3. Numbers 1 and 2
        /// have no named member here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Drop_Type")]
        public enum Drop_Type
        {
            [global::ProtoBuf.ProtoEnum(Name=@"Drop_Item", Value=0)]
            Drop_Item = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"Drop_Equip", Value=3)]
            Drop_Equip = 3
        }
    }

    /// <summary>
    /// Describes one dropped entry: a type code, an item id, a count and a frag value. All four are
    /// optional ints that read 0 when unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemDrop")]
    public class ItemDrop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// type is a plain int rather than Drop_Type, so any number is accepted and stored without
        /// mapping to enum members.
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
            set
            {
                // The setter toggles presence only on a change. Setting true on an unset type
                // stores 0, and setting false on a set type clears it.
                if (value == (_type == null)) _type = value
                    ? this.type : (int?)null;
            }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// An unset itemId reads 0, so check itemIdSpecified before treating 0 as a real id.
        /// </summary>
        private int? _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId ?? default(int); }
            set { _itemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIdSpecified
        {
            get { return _itemId != null; }
            set
            {
                if (value == (_itemId == null)) _itemId = value
                    ? this.itemId : (int?)null;
            }
        }
        private bool ShouldSerializeitemId() => itemIdSpecified;
        private void ResetitemId() => itemIdSpecified = false;

        /// <summary>
        /// num reads 0 when absent, which matches an explicit count of zero unless numSpecified is
        /// checked.
        /// </summary>
        private int? _num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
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
                if (value == (_num == null)) _num = value
                    ? this.num : (int?)null;
            }
        }
        private bool ShouldSerializenum() => numSpecified;
        private void Resetnum() => numSpecified = false;

        /// <summary>
        /// frag follows the same optional pattern, with 0 as the fallback.
        /// </summary>
        private int? _frag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"frag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int frag
        {
            get { return _frag ?? default(int); }
            set { _frag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fragSpecified
        {
            get { return _frag != null; }
            set
            {
                if (value == (_frag == null)) _frag = value
                    ? this.frag : (int?)null;
            }
        }
        private bool ShouldSerializefrag() => fragSpecified;
        private void Resetfrag() => fragSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single optional id. A request sent without it is read back with chapterRewardId 0
    /// and chapterRewardIdSpecified false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecChapterStarRewardRequest")]
    public class RecChapterStarRewardRequest : global::ProtoBuf.IExtensible
    {
        private int? _chapterRewardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"chapterRewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterRewardId
        {
            get { return _chapterRewardId ?? default(int); }
            set { _chapterRewardId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterRewardIdSpecified
        {
            get { return _chapterRewardId != null; }
            set
            {
                if (value == (_chapterRewardId == null)) _chapterRewardId = value
                    ? this.chapterRewardId : (int?)null;
            }
        }
        private bool ShouldSerializechapterRewardId() => chapterRewardIdSpecified;
        private void ResetchapterRewardId() => chapterRewardIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RecChapterStarRewardResponse")]
    public class RecChapterStarRewardResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// result is a nullable enum, and the getter substitutes ECTYPE_SUCCESS when it is null. A
        /// response that omits the field therefore reads as success, and only resultSpecified
        /// reveals the omission.
        /// </summary>
        private EctypeResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EctypeResult result
        {
            get { return _result ?? EctypeResult.ECTYPE_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                // Setting resultSpecified to true on an unset instance stores ECTYPE_SUCCESS
                // explicitly, so it is written on the wire.
                if (value == (_result == null)) _result = value
                    ? this.result : (EctypeResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// reward is a reference that stays null unless assigned or received. DefaultValue(null)
        /// marks null as the absent state, so check for null before reading its amounts.
        /// </summary>
        private CommonReward _reward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CommonReward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries an ectype id, a diff value, a matrix string and a 64-bit rsId. Each is independently
    /// optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtkEctypeRequest")]
    public class AtkEctypeRequest : global::ProtoBuf.IExtensible
    {
        private int? _ectypeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ectypeId
        {
            get { return _ectypeId ?? default(int); }
            set { _ectypeId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ectypeIdSpecified
        {
            get { return _ectypeId != null; }
            set
            {
                if (value == (_ectypeId == null)) _ectypeId = value
                    ? this.ectypeId : (int?)null;
            }
        }
        private bool ShouldSerializeectypeId() => ectypeIdSpecified;
        private void ResetectypeId() => ectypeIdSpecified = false;

        /// <summary>
        /// diff reads 0 when unset. Presence lives in diffSpecified.
        /// </summary>
        private int? _diff;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diff
        {
            get { return _diff ?? default(int); }
            set { _diff = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diffSpecified
        {
            get { return _diff != null; }
            set
            {
                if (value == (_diff == null)) _diff = value
                    ? this.diff : (int?)null;
            }
        }
        private bool ShouldSerializediff() => diffSpecified;
        private void Resetdiff() => diffSpecified = false;

        /// <summary>
        /// The getter turns null into an empty string, so reading matrix never yields null.
        /// Assigning null through the setter clears presence, while an explicitly assigned empty
        /// string counts as present and is written.
        /// </summary>
        private string _matrix;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"matrix", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string matrix
        {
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
                // With no value set, matrixSpecified = true stores the getter's empty string, so
                // the field becomes present and is written as an empty string.
                if (value == (_matrix == null)) _matrix = value
                    ? this.matrix : null;
            }
        }
        private bool ShouldSerializematrix() => matrixSpecified;
        private void Resetmatrix() => matrixSpecified = false;

        /// <summary>
        /// rsId is a long, so it has 64-bit range. It is unset when null, and in that case it reads
        /// 0.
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
            set
            {
                // The setter toggles presence only on a change. Setting true on an unset rsId
                // stores 0L.
                if (value == (_rsId == null)) _rsId = value
                    ? this.rsId : (long?)null;
            }
        }
        private bool ShouldSerializersId() => rsIdSpecified;
        private void ResetrsId() => rsIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns an ectype result and, optionally, a Battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtkEctypeResponse")]
    public class AtkEctypeResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// When unset, result reads ECTYPE_SUCCESS, as in RecChapterStarRewardResponse. Check
        /// resultSpecified to know whether the field arrived.
        /// </summary>
        private EctypeResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EctypeResult result
        {
            get { return _result ?? EctypeResult.ECTYPE_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null)) _result = value
                    ? this.result : (EctypeResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;

        /// <summary>
        /// battle is null when not assigned or not received, so callers must null-check it before
        /// use.
        /// </summary>
        private Battle _battle;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Battle battle
        {
            get { return _battle; }
            set { _battle = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds a battle type, an attacking and a defending role, and a seconds count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Battle")]
    public class Battle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// When type is unset the getter returns BATTLE_ECTYPE, so a Battle without tag 1 reads as
        /// that type.
        /// </summary>
        private BattleType? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BattleType type
        {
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
                // Setting typeSpecified to true on an unset instance stores BATTLE_ECTYPE
                // explicitly, so tag 1 is written.
                if (value == (_type == null)) _type = value
                    ? this.type : (BattleType?)null;
            }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// atker and defer are separate reference fields with null as the absent state. Assigning
        /// one BattleRole object to both means a change through either is seen through the other.
        /// </summary>
        private BattleRole _atker;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"atker", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleRole atker
        {
            get { return _atker; }
            set { _atker = value; }
        }

        private BattleRole _defer;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"defer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleRole defer
        {
            get { return _defer; }
            set { _defer = value; }
        }

        /// <summary>
        /// seconds reads 0 when unset. Use secondsSpecified to tell an absent duration from zero.
        /// </summary>
        private int? _seconds;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seconds
        {
            get { return _seconds ?? default(int); }
            set { _seconds = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool secondsSpecified
        {
            get { return _seconds != null; }
            set
            {
                if (value == (_seconds == null)) _seconds = value
                    ? this.seconds : (int?)null;
            }
        }
        private bool ShouldSerializeseconds() => secondsSpecified;
        private void Resetseconds() => secondsSpecified = false;

        /// <summary>
        /// Keeps fields not declared in this class for a later rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612
