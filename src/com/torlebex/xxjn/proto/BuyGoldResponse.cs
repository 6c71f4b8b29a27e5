/*
 * Message with two varint ints, multi under tag 1 and num under tag 2. Each is written only when
 * non-zero, and unknown tags pass through the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyGoldResponse")]
    public class BuyGoldResponse : global::ProtoBuf.IExtensible
    {
        public BuyGoldResponse() {}

        /// <summary>
        /// Because DefaultValue is 0, a multi of 0 is skipped on write. For example, multi 0 with
        /// num 100 serializes as tag 2 alone, and the reader restores multi to 0 from the
        /// initializer.
        /// </summary>
        private int _multi = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"multi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multi { get { return _multi; } set { _multi = value; } }

        /// <summary>
        /// Tag 2 follows the same zero-skipping rule as multi. Both fields are read independently,
        /// so either may arrive without the other.
        /// </summary>
        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num { get { return _num; } set { _num = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
