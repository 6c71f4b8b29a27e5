/*
 * Defines a protobuf-net message pairing an optional signed int has_reward in field 1 with a
 * repeated list of SoulQuality sub-messages in field 2, plus an extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalSoulQualityResponse")]
    public class CarnivalSoulQualityResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalSoulQualityResponse() {}

        private int _has_reward = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

        /// <summary>
        /// Built once and exposed only through a getter, so elements are added in place; the
        /// deserializer appends to it, so reading into a reused instance stacks new entries after
        /// old ones, and an empty list emits nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SoulQuality> _soul_quality = new global::System.Collections.Generic.List<SoulQuality>();
        [global::ProtoBuf.ProtoMember(2, Name=@"soul_quality", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SoulQuality> soul_quality { get { return _soul_quality; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
