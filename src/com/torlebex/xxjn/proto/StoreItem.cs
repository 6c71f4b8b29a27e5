/*
 * Describes a store entry as three ints, id, leftNum and pos, in a protobuf-net message on tags 1
 * to 3. Each is omitted on write when 0 and reads back as 0 when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItem")]
    public class StoreItem : global::ProtoBuf.IExtensible
    {
        public StoreItem() {}

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// A leftNum of 0 cannot be told apart from a missing field, because both leave the member
        /// at its initializer value after reading.
        /// </summary>
        private int _leftNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftNum { get { return _leftNum; } set { _leftNum = value; } }

        /// <summary>
        /// pos travels on tag 3. Swapping its tag with id or leftNum would make peers using the old
        /// numbering mix the values up.
        /// </summary>
        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos { get { return _pos; } set { _pos = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
