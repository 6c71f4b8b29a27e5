/*
 * Protobuf-net message pairing two ints, can_reward at tag 1 and ectype_id at tag 2, each written
 * as a varint and skipped when zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EctypePass")]
    public class EctypePass : global::ProtoBuf.IExtensible
    {
        public EctypePass() {}

        private int _can_reward = default(int);
        /// <summary>
        /// Plain int rather than bool on the wire; any nonzero value is sent, and a zero is omitted
        /// so an absent field reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"can_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int can_reward { get { return _can_reward; } set { _can_reward = value; } }

        private int _ectype_id = default(int);
        /// <summary>
        /// The tag 2 varint key byte is 0x10, so ectype_id 7 encodes as 0x10 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ectype_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ectype_id { get { return _ectype_id; } set { _ectype_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
