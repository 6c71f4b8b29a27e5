/*
 * Response carrying a repeated list of EctypePass entries under tag 1 and an int has_reward under
 * tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalEctypePassResponse")]
    public class CarnivalEctypePassResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalEctypePassResponse() {}

        /// <summary>
        /// Readonly list that deserialization fills through Add. An empty list writes nothing, so a
        /// response with no entries and one lacking tag 1 read the same. Each entry is written as
        /// its own nested message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EctypePass> _ectype_pass_lst = new global::System.Collections.Generic.List<EctypePass>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ectype_pass_lst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EctypePass> ectype_pass_lst { get { return _ectype_pass_lst; } }

        /// <summary>
        /// 0 is not sent and a missing tag 2 reads as 0; any other value is written.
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
