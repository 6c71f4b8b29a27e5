/*
 * Response message whose only declared content is a repeated list of BattleRole sub-messages under
 * field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetForcesWarAttackTargetResponse")]
    public class GetForcesWarAttackTargetResponse : global::ProtoBuf.IExtensible
    {
        public GetForcesWarAttackTargetResponse() {}

        /// <summary>
        /// The list has no setter, so protobuf-net appends each decoded BattleRole to it; an empty
        /// list writes nothing, so a receiver cannot tell empty from missing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleRole> _target_role = new global::System.Collections.Generic.List<BattleRole>();
        [global::ProtoBuf.ProtoMember(1, Name=@"target_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleRole> target_role { get { return _target_role; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
