/*
 * Defines GetGrowUpFundStatusResponse, a protobuf-net message with an integer, cost_rmb, at field
 * 1 and a list of RoleBuy at field 2. The list is always present, though possibly empty, while
 * cost_rmb falls back to 0 when it is missing.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGrowUpFundStatusResponse")]
    public class GetGrowUpFundStatusResponse : global::ProtoBuf.IExtensible
    {
        public GetGrowUpFundStatusResponse() {}

        private int _cost_rmb = default(int);
        /// <summary>
        /// Encoded as a plain varint: 300 is written as 08 AC 02. A negative value takes ten bytes,
        /// because TwosComplement sign-extends it to 64 bits, and 0 is left out entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cost_rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_rmb { get { return _cost_rmb; } set { _cost_rmb = value; } }

        private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
        /// <summary>
        /// The read-only, non-null list fills by appending one RoleBuy per field-2 record. Reusing
        /// an instance for a second read therefore accumulates entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleBuy> role_buy { get { return _role_buy; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
