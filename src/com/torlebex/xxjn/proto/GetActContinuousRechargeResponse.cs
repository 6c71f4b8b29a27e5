/*
 * Protobuf-net reply mixing two repeated int lists, can_reward at tag 1 and has_reward at tag 4,
 * with an int cur_day at tag 2 and a repeated ActContinuousRechargeEntry list at tag 3. Lists are
 * readonly and filled in place on decode; an empty list and a cur_day of 0 are left off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActContinuousRechargeResponse")]
    public class GetActContinuousRechargeResponse : global::ProtoBuf.IExtensible
    {
        public GetActContinuousRechargeResponse() {}

        private readonly global::System.Collections.Generic.List<int> _can_reward = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not marked IsPacked, so each int goes out with its own 0x08 key: the list [1, 2] encodes
        /// as 0x08 0x01 0x08 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"can_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> can_reward { get { return _can_reward; } }

        private int _cur_day = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cur_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cur_day { get { return _cur_day; } set { _cur_day = value; } }

        private readonly global::System.Collections.Generic.List<ActContinuousRechargeEntry> _entries = new global::System.Collections.Generic.List<ActContinuousRechargeEntry>();
        /// <summary>
        /// Each entry is a nested message written length-delimited under key 0x1A, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActContinuousRechargeEntry> entries { get { return _entries; } }

        private readonly global::System.Collections.Generic.List<int> _has_reward = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same unpacked layout as can_reward under key 0x20; duplicates are kept, since a List
        /// does not remove them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"has_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> has_reward { get { return _has_reward; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
