/*
 * Wire contract for AtkArenaResponse, whose only field is a nested Battle message at tag 1. The
 * default is null, so when the sender omits tag 1, battle stays null after decoding and callers
 * must check it before use.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AtkArenaResponse")]
    public class AtkArenaResponse : global::ProtoBuf.IExtensible
    {
        public AtkArenaResponse() {}

        private Battle _battle = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Battle battle { get { return _battle; } set { _battle = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
