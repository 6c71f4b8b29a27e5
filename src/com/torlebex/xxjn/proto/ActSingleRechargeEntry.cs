/*
 * Wire contract for ActSingleRechargeEntry, serialized by protobuf-net. It holds the varint ints
 * diamond, gold, id and rmb, plus the repeated MaterialNum lists items and ship_equips. Tags run
 * 1–6 in declaration order, so the lists are interleaved with the ints: items is tag 4, rmb is 5
 * and ship_equips is 6. Fields are matched by tag, never by position.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActSingleRechargeEntry")]
    public class ActSingleRechargeEntry : global::ProtoBuf.IExtensible
    {
        public ActSingleRechargeEntry() {}

        private int _diamond = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond { get { return _diamond; } set { _diamond = value; } }

        private int _gold = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold { get { return _gold; } set { _gold = value; } }

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// The list is readonly and has no setter, so deserializing merges into it. Decoding into
        /// an instance that already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MaterialNum> _items = new global::System.Collections.Generic.List<MaterialNum>();
        [global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialNum> items { get { return _items; } }

        /// <summary>
        /// Unlike ActContinuousRechargeEntry, this message carries rmb. A zero value is not
        /// written, and an absent tag reads back as 0.
        /// </summary>
        private int _rmb = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rmb { get { return _rmb; } set { _rmb = value; } }

        private readonly global::System.Collections.Generic.List<MaterialNum> _ship_equips = new global::System.Collections.Generic.List<MaterialNum>();
        [global::ProtoBuf.ProtoMember(6, Name=@"ship_equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialNum> ship_equips { get { return _ship_equips; } }

        /// <summary>
        /// Holds wire fields with tags this class does not declare, so they are written back out on
        /// re-serialization. GetExtensionObject allocates the slot only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
