/*
 * A request pairing a repeated list of long ids, equip_db_id, with a single long, soulDbId, as
 * fields 1 and 2 of a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneKeyEquipRequest")]
    public class OneKeyEquipRequest : global::ProtoBuf.IExtensible
    {
        public OneKeyEquipRequest() {}

        /// <summary>
        /// A readonly list with no setter, so callers Add ids. An empty list writes nothing, and
        /// decoding into a reused instance appends to what is already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _equip_db_id = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(1, Name=@"equip_db_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> equip_db_id { get { return _equip_db_id; } }

        /// <summary>
        /// 0 is the default and is left off the wire.
        /// </summary>
        private long _soulDbId = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId { get { return _soulDbId; } set { _soulDbId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
