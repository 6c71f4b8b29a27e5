/*
 * A reply pairing a BattleRole as field 1 with a RelaxResult enum as field 2, for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFistResponse")]
    public class MatchFistResponse : global::ProtoBuf.IExtensible
    {
        public MatchFistResponse() {}

        /// <summary>
        /// Null unless the sender set it. A null member is not written, so readers see null when
        /// field 1 is absent.
        /// </summary>
        private BattleRole _fister = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fister", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BattleRole fister { get { return _fister; } set { _fister = value; } }

        /// <summary>
        /// Starts at RELAX_SUCCESS, which is also the DefaultValue. A success result is therefore
        /// left off the wire, and a reply missing field 2 reads as success.
        /// </summary>
        private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RelaxResult.RELAX_SUCCESS)]
        public RelaxResult result { get { return _result; } set { _result = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
