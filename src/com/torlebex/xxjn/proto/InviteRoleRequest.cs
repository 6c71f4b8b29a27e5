/*
 * A one-field message carrying a single string, name_or_id, which protobuf-net serializes under
 * the contract name InviteRoleRequest.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteRoleRequest")]
    public class InviteRoleRequest : global::ProtoBuf.IExtensible
    {
        public InviteRoleRequest() {}

        /// <summary>
        /// Starts as the empty string, which matches DefaultValue. An unset or empty value is
        /// therefore left off the wire and reads back as empty rather than null.
        /// </summary>
        private string _name_or_id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name_or_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name_or_id { get { return _name_or_id; } set { _name_or_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
