/*
 * Holds one nested AttackRole message under tag 1, in the same shape as the join and leave push
 * messages, so decoders must not confuse them by content alone.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushSetAttackSouls")]
    public class PushSetAttackSouls : global::ProtoBuf.IExtensible
    {
        public PushSetAttackSouls() {}

        /// <summary>
        /// A null role is neither serialized nor created on read. If the payload lacks field 1, the
        /// property is still null after decoding.
        /// </summary>
        private AttackRole _role = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AttackRole role { get { return _role; } set { _role = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
