/*
 * Carries a repeated list of SellItemUnit entries as field 1 of a protobuf-net message, each entry
 * written as a nested message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellItemRequest")]
    public class SellItemRequest : global::ProtoBuf.IExtensible
    {
        public SellItemRequest() {}

        /// <summary>
        /// The list is created here and never replaced. An empty list writes nothing, and reading
        /// adds one SellItemUnit for each tag 1 entry, in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SellItemUnit> _item = new global::System.Collections.Generic.List<SellItemUnit>();
        [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SellItemUnit> item { get { return _item; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
