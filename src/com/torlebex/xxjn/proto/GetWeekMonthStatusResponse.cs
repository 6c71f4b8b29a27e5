/*
 * Defines a protobuf-net message with three fields numbered 1 to 3: a repeated WeekMonthItem list,
 * a float recharge_rmb and a repeated RoleBuy list.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWeekMonthStatusResponse")]
    public class GetWeekMonthStatusResponse : global::ProtoBuf.IExtensible
    {
        public GetWeekMonthStatusResponse() {}

        /// <summary>
        /// Never null; decoding appends each field 1 entry in the order it appears on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeekMonthItem> _entrys = new global::System.Collections.Generic.List<WeekMonthItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WeekMonthItem> entrys { get { return _entrys; } }

        /// <summary>
        /// Field 2, a 32-bit float written as four little-endian bytes after key byte 0x15. A value
        /// of 0.0 is omitted, and a float keeps only about seven significant digits.
        /// </summary>
        private float _recharge_rmb = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recharge_rmb", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float recharge_rmb { get { return _recharge_rmb; } set { _recharge_rmb = value; } }

        /// <summary>
        /// Uses the same RoleBuy element type as GetVIPRechargeGiftStatusResponse, here as field 3
        /// with key byte 0x1A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
        [global::ProtoBuf.ProtoMember(3, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleBuy> role_buy { get { return _role_buy; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
