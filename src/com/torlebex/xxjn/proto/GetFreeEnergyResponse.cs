/*
 * Response message with three integers, leftSeconds, reced and tmZone, and a string, nextAt, under
 * fields 1 to 4.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFreeEnergyResponse")]
    public class GetFreeEnergyResponse : global::ProtoBuf.IExtensible
    {
        public GetFreeEnergyResponse() {}

        /// <summary>
        /// A leftSeconds of 0 is omitted and reads back as 0, the same value a missing field gives.
        /// </summary>
        private int _leftSeconds = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftSeconds { get { return _leftSeconds; } set { _leftSeconds = value; } }

        /// <summary>
        /// nextAt is kept as text; this class neither parses it nor combines it with tmZone, which
        /// travels as a separate integer.
        /// </summary>
        private string _nextAt = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextAt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nextAt { get { return _nextAt; } set { _nextAt = value; } }

        private int _reced = default(int);
        /// <summary>
        /// A reced of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reced", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reced { get { return _reced; } set { _reced = value; } }

        private int _tmZone = default(int);
        /// <summary>
        /// tmZone is a signed TwosComplement value, so a negative value is allowed but encodes in
        /// ten bytes; tmZone = -5 sends tag 0x20 followed by ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tmZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tmZone { get { return _tmZone; } set { _tmZone = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
