/*
 * Request message with two optional integers, diff (field 1) and ectypeId (field 2), each sent
 * only when nonzero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEctypeEnemyRequest")]
    public class GetEctypeEnemyRequest : global::ProtoBuf.IExtensible
    {
        public GetEctypeEnemyRequest() {}

        private int _diff = default(int);
        /// <summary>
        /// Zero equals the declared default and is skipped on write, so a receiver that finds diff
        /// missing sees 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diff { get { return _diff; } set { _diff = value; } }

        private int _ectypeId = default(int);
        /// <summary>
        /// ectypeId = 150 needs two varint bytes: tag 0x10, then 0x96 0x01, because values of 128
        /// and up spill into a second byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ectypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ectypeId { get { return _ectypeId; } set { _ectypeId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
