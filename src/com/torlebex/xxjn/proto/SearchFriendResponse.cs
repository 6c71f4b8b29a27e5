/*
 * Returns one int, friendState, as protobuf field 1 via protobuf-net, with unknown fields kept in
 * the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendResponse")]
    public class SearchFriendResponse : global::ProtoBuf.IExtensible
    {
        public SearchFriendResponse() {}

        private int _friendState = default(int);
        /// <summary>
        /// A value of 0 is both the default and what a reader sees when tag 1 is missing, so 0 and
        /// absence read back identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendState { get { return _friendState; } set { _friendState = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
