/*
 * Protobuf message pairing a day int (tag 1) with an entry_id int (tag 2), both varint-encoded and
 * omitted when zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekMonthItem")]
    public class WeekMonthItem : global::ProtoBuf.IExtensible
    {
        public WeekMonthItem() {}

        /// <summary>
        /// Because zero is the default, a day of 0 is not sent and a reader gets 0 whether the
        /// sender set it or not.
        /// </summary>
        private int _day = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day { get { return _day; } set { _day = value; } }

        /// <summary>
        /// Uses the same tag-and-type layout as the entry_id in WeekMonthRequest, but here it sits
        /// under tag 2.
        /// </summary>
        private int _entry_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int entry_id { get { return _entry_id; } set { _entry_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
