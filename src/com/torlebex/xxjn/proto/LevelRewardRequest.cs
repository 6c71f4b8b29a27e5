/*
 * Wraps one int, entry_id, as optional protobuf field 1 for protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelRewardRequest")]
    public class LevelRewardRequest : global::ProtoBuf.IExtensible
    {
        public LevelRewardRequest() {}

        /// <summary>
        /// Encoded as a plain varint under TwosComplement. Zero equals the DefaultValue and is not
        /// written, so a missing field and an explicit 0 read back the same.
        /// </summary>
        private int _entry_id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
