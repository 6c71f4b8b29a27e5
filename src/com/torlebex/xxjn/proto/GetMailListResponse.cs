/*
 * Defines GetMailListResponse, a protobuf-net message whose only declared member is a list of Mail
 * at field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMailListResponse")]
    public class GetMailListResponse : global::ProtoBuf.IExtensible
    {
        public GetMailListResponse() {}

        private readonly global::System.Collections.Generic.List<Mail> _unit = new global::System.Collections.Generic.List<Mail>();
        /// <summary>
        /// The list is never null and has no setter, so callers change it in place. A read appends
        /// one Mail per field-1 record, which means reusing an instance keeps the old entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mail> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
