/*
 * Defines a protobuf-net message holding an optional signed int has_reward in field 1 and a
 * repeated MaterialNum sub-message list in field 2, plus an extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalGetStrengthMaterialResponse")]
    public class CarnivalGetStrengthMaterialResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalGetStrengthMaterialResponse() {}

        private int _has_reward = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

        /// <summary>
        /// The list is created once and exposed without a setter, so deserialization adds items
        /// into it; merging into an existing instance appends rather than replaces, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MaterialNum> _material_num = new global::System.Collections.Generic.List<MaterialNum>();
        [global::ProtoBuf.ProtoMember(2, Name=@"material_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialNum> material_num { get { return _material_num; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
