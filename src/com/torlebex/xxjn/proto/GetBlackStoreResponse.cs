/*
 * Declares a protobuf-net reply laid out like the arena store reply: StoreItem list item at tag 1,
 * leftSeconds at tag 2 and refreshNum at tag 3. Each scalar is omitted while 0, and the list is
 * appended to in place during reads.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBlackStoreResponse")]
    public class GetBlackStoreResponse : global::ProtoBuf.IExtensible
    {
        public GetBlackStoreResponse() {}

        private readonly global::System.Collections.Generic.List<StoreItem> _item = new global::System.Collections.Generic.List<StoreItem>();
        /// <summary>
        /// There is no setter, so decoded StoreItem messages are added to this existing list. An
        /// empty list produces no tag 1 bytes at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoreItem> item { get { return _item; } }

        private int _leftSeconds = default(int);
        /// <summary>
        /// Varint at tag 2. A 0 is left off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

        private int _refreshNum = default(int);
        /// <summary>
        /// Varint at tag 3. A 0 is omitted and restored as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refreshNum { get { return _refreshNum; } set { _refreshNum = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
