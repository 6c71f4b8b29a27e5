/*
 * Describes one item with an int end_time, a bool is_open and an int start_time under tags 1, 2
 * and 3. All three are optional and each is omitted while it equals its default.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeActivityItem")]
    public class RechargeActivityItem : global::ProtoBuf.IExtensible
    {
        public RechargeActivityItem() {}

        /// <summary>
        /// Tags follow alphabetical name order, not start-then-end order. Renumbering them would
        /// break payloads that are already encoded.
        /// </summary>
        private int _end_time = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time { get { return _end_time; } set { _end_time = value; } }

        /// <summary>
        /// false is the default and is not written. true encodes as a single varint byte with value
        /// 1.
        /// </summary>
        private bool _is_open = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_open { get { return _is_open; } set { _is_open = value; } }

        /// <summary>
        /// Zero is the default, so a start_time of zero and an absent field decode the same way.
        /// </summary>
        private int _start_time = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time { get { return _start_time; } set { _start_time = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
