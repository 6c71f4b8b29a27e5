/*
 * Defines GetRoleInfoResponse, a protobuf-net message holding at most one FriendInfoUnit at field
 * 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRoleInfoResponse")]
    public class GetRoleInfoResponse : global::ProtoBuf.IExtensible
    {
        public GetRoleInfoResponse() {}

        private FriendInfoUnit _unit = null;
        /// <summary>
        /// Null is the default and is not written, and a message without field 1 leaves unit null.
        /// Callers must therefore check for null before using it. A non-null value is written as
        /// one nested field-1 record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendInfoUnit unit { get { return _unit; } set { _unit = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
