/*
 * Holds one ship's cached state as a protobuf message with tags 1 to 9. It has four optional ints
 * stored as nullable fields, a plain long id and three repeated lists. The nullable ints keep
 * "never set" apart from zero, so a receiver can tell a field sent as 0 from one left out; id
 * cannot make that distinction. The serializer uses the Specified properties and ShouldSerialize
 * methods to decide what to write. Unknown tags are kept in the extension object so they survive a
 * read and a rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheShip")]
    public class CacheShip : global::ProtoBuf.IExtensible
    {
        public CacheShip() {}

        /// <summary>
        /// Null means tag 1 is absent. The getter below turns null into 0, so read durableSpecified
        /// to tell a missing value from a real zero.
        /// </summary>
        private int? _durable;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"durable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int durable { get { return _durable ?? default(int); } set { _durable = value; } }
        /// <summary>
        /// Kept out of XML serialization and designer property lists, so only durable itself shows
        /// there.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool durableSpecified { get { return _durable != null; } set { if (value == (_durable == null)) _durable = value ? this.durable : (int?)null; } }
        /// <summary>
        /// Lets the serializer skip tag 1 while _durable is null; Resetdurable returns the field to
        /// that unset state.
        /// </summary>
        private bool ShouldSerializedurable() { return durableSpecified; }
        private void Resetdurable() { durableSpecified = false; }

        /// <summary>
        /// Being readonly, the list instance never changes, so callers edit it with Add or Clear.
        /// Deserialization appends to it, so reading into an instance that already holds ids adds
        /// to them rather than replacing them. Each element is written under tag 2 with its own
        /// key, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _equipId = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> equipId { get { return _equipId; } }

        /// <summary>
        /// With DefaultValue 0, an id of 0 is not written and a missing tag 3 reads back as 0, so
        /// the two cannot be told apart. TwosComplement writes a negative id as a ten-byte varint.
        /// </summary>
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Same nullable pattern as _durable, under tag 4: while null it reads as 0 and is not
        /// sent.
        /// </summary>
        private int? _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        /// <summary>
        /// Same pattern under tag 5; an explicit 0 is sent once onBattle is assigned.
        /// </summary>
        private int? _onBattle;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"onBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int onBattle { get { return _onBattle ?? default(int); } set { _onBattle = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool onBattleSpecified { get { return _onBattle != null; } set { if (value == (_onBattle == null)) _onBattle = value ? this.onBattle : (int?)null; } }
        private bool ShouldSerializeonBattle() { return onBattleSpecified; }
        private void ResetonBattle() { onBattleSpecified = false; }

        /// <summary>
        /// Same pattern under tag 6.
        /// </summary>
        private int? _onExpedition;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"onExpedition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int onExpedition { get { return _onExpedition ?? default(int); } set { _onExpedition = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool onExpeditionSpecified { get { return _onExpedition != null; } set { if (value == (_onExpedition == null)) _onExpedition = value ? this.onExpedition : (int?)null; } }
        private bool ShouldSerializeonExpedition() { return onExpeditionSpecified; }
        private void ResetonExpedition() { onExpeditionSpecified = false; }

        /// <summary>
        /// Same pattern under tag 7.
        /// </summary>
        private int? _shipId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shipId { get { return _shipId ?? default(int); } set { _shipId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool shipIdSpecified { get { return _shipId != null; } set { if (value == (_shipId == null)) _shipId = value ? this.shipId : (int?)null; } }
        private bool ShouldSerializeshipId() { return shipIdSpecified; }
        private void ResetshipId() { shipIdSpecified = false; }

        /// <summary>
        /// Repeated ints under tag 8, appended on read like equipId.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skillFieldUnlock = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"skillFieldUnlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skillFieldUnlock { get { return _skillFieldUnlock; } }

        /// <summary>
        /// Repeated longs under tag 9; negative entries cost ten bytes each, as with id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _skillId = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(9, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> skillId { get { return _skillId; } }

        /// <summary>
        /// Created lazily by GetExtensionObject when createIfMissing is true. It holds tags this
        /// class does not declare, so they are written back out instead of dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
