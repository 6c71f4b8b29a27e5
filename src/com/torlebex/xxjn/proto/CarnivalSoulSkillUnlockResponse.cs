/*
 * Defines a protobuf-net message with an optional signed int has_reward in field 1 and a repeated
 * SoulSkillUnlock sub-message list in field 2, plus an extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalSoulSkillUnlockResponse")]
    public class CarnivalSoulSkillUnlockResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalSoulSkillUnlockResponse() {}

        /// <summary>
        /// A has_reward of 0 equals the default, so it is not written and an absent field reads
        /// back as 0.
        /// </summary>
        private int _has_reward = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

        /// <summary>
        /// Read-only and pre-allocated; items are added in place and deserialization appends, so
        /// reusing an instance keeps earlier entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SoulSkillUnlock> _soul_skill_unlock = new global::System.Collections.Generic.List<SoulSkillUnlock>();
        [global::ProtoBuf.ProtoMember(2, Name=@"soul_skill_unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SoulSkillUnlock> soul_skill_unlock { get { return _soul_skill_unlock; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
