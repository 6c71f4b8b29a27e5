/*
 * Describes one timed purchase offer as thirteen int fields in a protobuf-net message. The fields
 * are declared and tagged in alphabetical order of their names, so tag numbers follow that order
 * rather than any grouping. For example, item_1 to item_3 sit on tags 5 to 7, while their counts
 * item_num_1 to item_num_3 sit on 8 to 10. Every member is optional with a default of 0 and is
 * left off the wire when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeBuyItem")]
    public class TimeBuyItem : global::ProtoBuf.IExtensible
    {
        public TimeBuyItem() {}

        /// <summary>
        /// cost is a plain int with no unit given by this class. A negative value is encoded as a
        /// ten-byte varint rather than rejected.
        /// </summary>
        private int _cost = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost { get { return _cost; } set { _cost = value; } }

        private int _day = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day { get { return _day; } set { _day = value; } }

        /// <summary>
        /// end_time and start_time are 32-bit ints, so any time values they hold must fit in int
        /// range. Nothing here checks that start_time comes before end_time.
        /// </summary>
        private int _end_time = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time { get { return _end_time; } set { _end_time = value; } }

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Each item_N pairs by number with item_num_N: tags 5 and 8, 6 and 9, 7 and 10. The class
        /// stores them independently and does not check that a nonzero item has a nonzero count.
        /// </summary>
        private int _item_1 = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_1 { get { return _item_1; } set { _item_1 = value; } }

        private int _item_2 = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_2 { get { return _item_2; } set { _item_2 = value; } }

        private int _item_3 = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_3 { get { return _item_3; } set { _item_3 = value; } }

        private int _item_num_1 = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_1 { get { return _item_num_1; } set { _item_num_1 = value; } }

        private int _item_num_2 = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_2 { get { return _item_num_2; } set { _item_num_2 = value; } }

        /// <summary>
        /// A slot whose item_N and item_num_N are both 0 writes neither field, so a peer sees the
        /// same result as if the slot had never been filled.
        /// </summary>
        private int _item_num_3 = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_3 { get { return _item_num_3; } set { _item_num_3 = value; } }

        /// <summary>
        /// multi_num and single_num on tags 11 and 12 share their names with members of
        /// TimeBuyItemResponse. There, single_num is also an int, but multi_num is a list of
        /// MultiNum.
        /// </summary>
        private int _multi_num = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multi_num { get { return _multi_num; } set { _multi_num = value; } }

        private int _single_num = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"single_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_num { get { return _single_num; } set { _single_num = value; } }

        private int _start_time = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time { get { return _start_time; } set { _start_time = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
