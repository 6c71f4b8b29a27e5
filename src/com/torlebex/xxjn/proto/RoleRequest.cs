/*
 * Sends one 64-bit value, rolerId, as protobuf field 1, along with the protobuf-net plumbing for
 * construction and for keeping unknown fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleRequest")]
    public class RoleRequest : global::ProtoBuf.IExtensible
    {
        public RoleRequest() {}

        private long _rolerId = default(long);
        /// <summary>
        /// Only tag 1 identifies this field on the wire, so renaming the property leaves encoded
        /// data readable, while changing the number does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rolerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rolerId { get { return _rolerId; } set { _rolerId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
