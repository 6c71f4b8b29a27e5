/*
 * Message with six optional scalars under tags 1 to 6: longs id and ownerId, and ints itemId,
 * level, num and sellPrice. Each is held in a nullable field so presence is tracked apart from
 * value. Getters turn null into 0. The Specified, ShouldSerialize and Reset members let
 * protobuf-net skip unset fields and let callers clear one, so a receiver can tell an omitted
 * field from one sent as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheItem")]
    public class CacheItem : global::ProtoBuf.IExtensible
    {
        public CacheItem() {}

        /// <summary>
        /// Null means id was never set or received. Assigning any value, 0 included, makes
        /// idSpecified true and causes tag 1 to be serialized.
        /// </summary>
        private long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id { get { return _id ?? default(long); } set { _id = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool idSpecified { get { return _id != null; } set { if (value == (_id == null)) _id = value ? this.id : (long?)null; } }
        /// <summary>
        /// Private, so it is found only by reflection. A false result makes the serializer leave
        /// tag 1 out entirely.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        /// <summary>
        /// Tag 2 follows the same pattern with an int: itemId reads 0 while unset, and
        /// itemIdSpecified reports whether a value is actually held.
        /// </summary>
        private int? _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId { get { return _itemId ?? default(int); } set { _itemId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool itemIdSpecified { get { return _itemId != null; } set { if (value == (_itemId == null)) _itemId = value ? this.itemId : (int?)null; } }
        private bool ShouldSerializeitemId() { return itemIdSpecified; }
        private void ResetitemId() { itemIdSpecified = false; }

        /// <summary>
        /// Tag 3 follows the same pattern. For example, level = 0 marks the field present and
        /// writes two bytes (tag and zero), whereas never setting it writes nothing.
        /// </summary>
        private int? _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        /// <summary>
        /// Tag 4 stores a nullable int. Because presence is tracked, a num of 0 that was explicitly
        /// sent stays distinguishable from an omitted num.
        /// </summary>
        private int? _num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num { get { return _num ?? default(int); } set { _num = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool numSpecified { get { return _num != null; } set { if (value == (_num == null)) _num = value ? this.num : (int?)null; } }
        private bool ShouldSerializenum() { return numSpecified; }
        private void Resetnum() { numSpecified = false; }

        /// <summary>
        /// Tag 5 is a second nullable long, independent of id. Each may be present without the
        /// other, and each reads 0 when absent.
        /// </summary>
        private long? _ownerId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ownerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ownerId { get { return _ownerId ?? default(long); } set { _ownerId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool ownerIdSpecified { get { return _ownerId != null; } set { if (value == (_ownerId == null)) _ownerId = value ? this.ownerId : (long?)null; } }
        private bool ShouldSerializeownerId() { return ownerIdSpecified; }
        private void ResetownerId() { ownerIdSpecified = false; }

        /// <summary>
        /// Tag 6 stores a nullable int. Negative prices are accepted and, under TwosComplement,
        /// encode as ten-byte varints.
        /// </summary>
        private int? _sellPrice;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sellPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sellPrice { get { return _sellPrice ?? default(int); } set { _sellPrice = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool sellPriceSpecified { get { return _sellPrice != null; } set { if (value == (_sellPrice == null)) _sellPrice = value ? this.sellPrice : (int?)null; } }
        private bool ShouldSerializesellPrice() { return sellPriceSpecified; }
        /// <summary>
        /// Clears through sellPriceSpecified = false, so the backing field returns to null and tag
        /// 6 stops being written.
        /// </summary>
        private void ResetsellPrice() { sellPriceSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
