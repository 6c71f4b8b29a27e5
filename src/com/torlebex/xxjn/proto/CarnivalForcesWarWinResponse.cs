/*
 * Defines a protobuf-net message with two optional signed ints, has_reward in field 1 and num in
 * field 2, each varint-encoded, plus an unknown-field slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CarnivalForcesWarWinResponse")]
    public class CarnivalForcesWarWinResponse : global::ProtoBuf.IExtensible
    {
        public CarnivalForcesWarWinResponse() {}

        /// <summary>
        /// Both ints default to 0 and are not required, so 0 is never written and an absent field
        /// deserializes as 0.
        /// </summary>
        private int _has_reward = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int has_reward { get { return _has_reward; } set { _has_reward = value; } }

        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num { get { return _num; } set { _num = value; } }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; asked with
        /// false and nothing stored, it returns null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
