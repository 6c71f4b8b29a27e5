/*
 * A reply carrying one repeated field of ItemDrop sub-messages under protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManuResponse")]
    public class ManuResponse : global::ProtoBuf.IExtensible
    {
        public ManuResponse() {}

        /// <summary>
        /// Has no setter, so results are added to this list. An empty list writes nothing, and a
        /// reply with no field 1 decodes to an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDrop> _drop = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(1, Name=@"drop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> drop { get { return _drop; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
