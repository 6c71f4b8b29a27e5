/*
 * Message with two optional longs, two optional ints and a repeated list of longs under tags 1 to
 * 5. The scalar fields use nullable backing storage with Specified, ShouldSerialize and Reset
 * members, so protobuf-net writes them only once assigned and an explicit 0 survives the round
 * trip. The list has no such flag: it is written when it has elements and omitted when empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheExpedition")]
    public class CacheExpedition : global::ProtoBuf.IExtensible
    {
        public CacheExpedition() {}

        /// <summary>
        /// Null marks the field as unset. Assigning any long, including 0, makes it non-null so tag
        /// 1 is written. Large values cost up to ten bytes as varints.
        /// </summary>
        private long? _expeditionDbId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expeditionDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long expeditionDbId { get { return _expeditionDbId ?? default(long); } set { _expeditionDbId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool expeditionDbIdSpecified { get { return _expeditionDbId != null; } set { if (value == (_expeditionDbId == null)) _expeditionDbId = value ? this.expeditionDbId : (long?)null; } }
        /// <summary>
        /// Private, so only reflection-based callers such as the serializer use it to decide
        /// whether tag 1 is emitted.
        /// </summary>
        private bool ShouldSerializeexpeditionDbId() { return expeditionDbIdSpecified; }
        private void ResetexpeditionDbId() { expeditionDbIdSpecified = false; }

        /// <summary>
        /// Tag 2 is a 32-bit variant of the same pattern: unset reads as 0, and
        /// expeditionIdSpecified tells unset apart from an assigned 0.
        /// </summary>
        private int? _expeditionId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expeditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expeditionId { get { return _expeditionId ?? default(int); } set { _expeditionId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool expeditionIdSpecified { get { return _expeditionId != null; } set { if (value == (_expeditionId == null)) _expeditionId = value ? this.expeditionId : (int?)null; } }
        private bool ShouldSerializeexpeditionId() { return expeditionIdSpecified; }
        private void ResetexpeditionId() { expeditionIdSpecified = false; }

        /// <summary>
        /// Tag 3 uses the same nullable long pattern as expeditionDbId, so both 64-bit ids can be
        /// present or absent independently.
        /// </summary>
        private long? _shipDbId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shipDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long shipDbId { get { return _shipDbId ?? default(long); } set { _shipDbId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool shipDbIdSpecified { get { return _shipDbId != null; } set { if (value == (_shipDbId == null)) _shipDbId = value ? this.shipDbId : (long?)null; } }
        private bool ShouldSerializeshipDbId() { return shipDbIdSpecified; }
        private void ResetshipDbId() { shipDbIdSpecified = false; }

        /// <summary>
        /// The list is readonly, and deserialization appends to this instance. IsPacked is not set,
        /// so each element is written with its own tag 4 header. For example, three ids produce
        /// three separate tag-and-value pairs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _soulDbId = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(4, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> soulDbId { get { return _soulDbId; } }

        /// <summary>
        /// Tag 5 stores a nullable int. While unset, startTime reads 0 and is not written; once
        /// assigned, even 0 is sent.
        /// </summary>
        private int? _startTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startTime { get { return _startTime ?? default(int); } set { _startTime = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool startTimeSpecified { get { return _startTime != null; } set { if (value == (_startTime == null)) _startTime = value ? this.startTime : (int?)null; } }
        private bool ShouldSerializestartTime() { return startTimeSpecified; }
        /// <summary>
        /// Routes through startTimeSpecified = false so the backing field becomes null, which also
        /// stops ShouldSerializestartTime from emitting tag 5.
        /// </summary>
        private void ResetstartTime() { startTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
