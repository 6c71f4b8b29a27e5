/*
 * Sends an int skillIdx and a long soulId as a protobuf-net message on tags 1 and 2. Both are
 * varint-encoded, so the long can carry ids beyond int range without changing the wire type.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SoulSkillUpRequest")]
    public class SoulSkillUpRequest : global::ProtoBuf.IExtensible
    {
        public SoulSkillUpRequest() {}

        private int _skillIdx = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillIdx { get { return _skillIdx; } set { _skillIdx = value; } }

        /// <summary>
        /// TwosComplement encoding means a negative soulId takes ten bytes on the wire, while a
        /// small positive id takes one or two.
        /// </summary>
        private long _soulId = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulId { get { return _soulId; } set { _soulId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
