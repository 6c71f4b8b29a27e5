/*
 * Wraps one string, nameOrRoleId, as field 1 of a protobuf-net message. The class does not split a
 * name from an id; it sends whatever text it is given.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendRequest")]
    public class SearchFriendRequest : global::ProtoBuf.IExtensible
    {
        public SearchFriendRequest() {}

        private string _nameOrRoleId = "";
        /// <summary>
        /// An empty string equals the default and is not written, so an empty search leaves the
        /// body without this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nameOrRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nameOrRoleId { get { return _nameOrRoleId; } set { _nameOrRoleId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
