/*
 * Response carrying a repeated list of EquipStrength entries under tag 1 and an int has_reward
 * under tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalEquipStrengthResponse")]
    public class CarnivalEquipStrengthResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalEquipStrengthResponse() {}

        /// <summary>
        /// Readonly list that deserialization fills through Add, so reading into a used instance
        /// appends. An empty list writes nothing, and each entry is its own nested message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EquipStrength> _equip_strength = new global::System.Collections.Generic.List<EquipStrength>();
        [global::ProtoBuf.ProtoMember(1, Name=@"equip_strength", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquipStrength> equip_strength { get { return _equip_strength; } }

        /// <summary>
        /// A has_reward of 0 is not sent, and a missing tag 2 reads back as 0.
        /// </summary>
        private int _has_reward = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

        /// <summary>
        /// Keeps undeclared tags for a later rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
