/*
 * Defines GetRechargeActStateResponse, a protobuf-net message whose only declared member is a list
 * of RechargeActivityItem at field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRechargeActStateResponse")]
    public class GetRechargeActStateResponse : global::ProtoBuf.IExtensible
    {
        public GetRechargeActStateResponse() {}

        private readonly global::System.Collections.Generic.List<RechargeActivityItem> _entrys = new global::System.Collections.Generic.List<RechargeActivityItem>();
        /// <summary>
        /// The list is created with the object and has no setter, so it is never null. Each entry
        /// is a separate field-1 record, and reading into a used instance appends after the
        /// existing entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RechargeActivityItem> entrys { get { return _entrys; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
