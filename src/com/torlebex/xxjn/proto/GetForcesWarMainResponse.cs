/*
 * Response message of seventeen fields numbered 1 to 17: fourteen optional integers and three
 * repeated sub-message lists, msg of ForcesWarMsg, and team_1_ships and team_2_ships of
 * ForcesWarShip. Each side's score and ship list sit in separate fields, so nothing here keeps
 * team_1_score in step with team_1_ships. Integers equal to 0 are omitted on write and read back
 * as 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetForcesWarMainResponse")]
    public class GetForcesWarMainResponse : global::ProtoBuf.IExtensible
    {
        public GetForcesWarMainResponse() {}

        /// <summary>
        /// A combo_win of 0 is skipped on write, like every integer here.
        /// </summary>
        private int _combo_win = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"combo_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combo_win { get { return _combo_win; } set { _combo_win = value; } }

        /// <summary>
        /// double_second is stored as a signed int with no range check; a negative value is legal
        /// and costs ten varint bytes.
        /// </summary>
        private int _double_second = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"double_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int double_second { get { return _double_second; } set { _double_second = value; } }

        /// <summary>
        /// end_time and start_time (field 12) are independent ints; this class neither orders them
        /// nor checks that end_time follows start_time.
        /// </summary>
        private int _end_time = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time { get { return _end_time; } set { _end_time = value; } }

        private int _group_num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"group_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_num { get { return _group_num; } set { _group_num = value; } }

        /// <summary>
        /// group_rank and score_rank (field 11) are written separately, and a rank of 0 is
        /// indistinguishable from an unset one.
        /// </summary>
        private int _group_rank = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"group_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_rank { get { return _group_rank; } set { _group_rank = value; } }

        /// <summary>
        /// last_military_time is a 32-bit signed int, so no value above 2147483647 can be held
        /// here.
        /// </summary>
        private int _last_military_time = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_military_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_military_time { get { return _last_military_time; } set { _last_military_time = value; } }

        private int _military_num = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"military_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int military_num { get { return _military_num; } set { _military_num = value; } }

        /// <summary>
        /// msg entries are ForcesWarMsg sub-messages, written one per field 8 entry in list order;
        /// the getter-only list is appended to during reading.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ForcesWarMsg> _msg = new global::System.Collections.Generic.List<ForcesWarMsg>();
        [global::ProtoBuf.ProtoMember(8, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ForcesWarMsg> msg { get { return _msg; } }

        private int _next_rank_score = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"next_rank_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_rank_score { get { return _next_rank_score; } set { _next_rank_score = value; } }

        private int _score = default(int);
        /// <summary>
        /// score = 1000 encodes as 0x50 0xE8 0x07: the tag for field 10 as a varint, then two value
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score { get { return _score; } set { _score = value; } }

        private int _score_rank = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"score_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score_rank { get { return _score_rank; } set { _score_rank = value; } }

        private int _start_time = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time { get { return _start_time; } set { _start_time = value; } }

        private int _team = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team { get { return _team; } set { _team = value; } }

        private int _team_1_score = default(int);
        /// <summary>
        /// team_1_score is field 14, whose tag still fits in one byte (0x70); field numbers from 16
        /// up, such as team_2_score, need a two-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"team_1_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_1_score { get { return _team_1_score; } set { _team_1_score = value; } }

        /// <summary>
        /// Each ForcesWarShip is written as a length-prefixed entry with the one-byte tag 0x7A
        /// (field 15, wire type 2).
        /// </summary>
        private readonly global::System.Collections.Generic.List<ForcesWarShip> _team_1_ships = new global::System.Collections.Generic.List<ForcesWarShip>();
        [global::ProtoBuf.ProtoMember(15, Name=@"team_1_ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ForcesWarShip> team_1_ships { get { return _team_1_ships; } }

        private int _team_2_score = default(int);
        /// <summary>
        /// team_2_score = 3 encodes as 0x80 0x01 0x03: the two-byte tag for field 16 followed by
        /// the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"team_2_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_2_score { get { return _team_2_score; } set { _team_2_score = value; } }

        private readonly global::System.Collections.Generic.List<ForcesWarShip> _team_2_ships = new global::System.Collections.Generic.List<ForcesWarShip>();
        /// <summary>
        /// team_2_ships mirrors team_1_ships under field 17 with tag bytes 0x8A 0x01; the two lists
        /// are filled independently and may differ in length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name=@"team_2_ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ForcesWarShip> team_2_ships { get { return _team_2_ships; } }

        /// <summary>
        /// Fields with numbers this class does not declare are stored here and written back out on
        /// reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
