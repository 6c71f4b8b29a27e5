/*
 * Response message of ten fields: integer counters, two strings, a flag, and a repeated list of
 * EventUnit sub-messages as field 10. Scalars fall back to their initializer values when missing,
 * because protobuf-net assigns only the members it finds on the wire. supply_time and open_box
 * travel as plain strings, so any parsing of their contents is left to the consumer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEventMainResponse")]
    public class GetEventMainResponse : global::ProtoBuf.IExtensible
    {
        public GetEventMainResponse() {}

        private int _arenaFame = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaFame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arenaFame { get { return _arenaFame; } set { _arenaFame = value; } }

        private int _arenaScore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arenaScore { get { return _arenaScore; } set { _arenaScore = value; } }

        /// <summary>
        /// Fields 3 and 4 are separate integers; this class neither relates nor bounds them, so
        /// negative values pass through, each costing ten bytes as a TwosComplement varint.
        /// </summary>
        private int _atk_num = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"atk_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int atk_num { get { return _atk_num; } set { _atk_num = value; } }

        private int _next_supply_atk_num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_supply_atk_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_supply_atk_num { get { return _next_supply_atk_num; } set { _next_supply_atk_num = value; } }

        /// <summary>
        /// An empty open_box is the default and is omitted; a non-empty value is written as UTF-8
        /// bytes after a length prefix.
        /// </summary>
        private string _open_box = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"open_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string open_box { get { return _open_box; } set { _open_box = value; } }

        private int _point = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int point { get { return _point; } set { _point = value; } }

        /// <summary>
        /// supply_time is carried as text rather than a number, so this class places no rule on its
        /// format.
        /// </summary>
        private string _supply_time = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"supply_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string supply_time { get { return _supply_time; } set { _supply_time = value; } }

        private int _title = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title { get { return _title; } set { _title = value; } }

        /// <summary>
        /// A false title_reward is never written; only true reaches the wire.
        /// </summary>
        private bool _title_reward = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"title_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool title_reward { get { return _title_reward; } set { _title_reward = value; } }

        /// <summary>
        /// Each EventUnit is written as its own length-prefixed entry under field 10, one per list
        /// item in list order; decoding appends into this readonly list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EventUnit> _unit = new global::System.Collections.Generic.List<EventUnit>();
        [global::ProtoBuf.ProtoMember(10, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventUnit> unit { get { return _unit; } }

        /// <summary>
        /// Holds fields that this class does not declare, so a message relayed after reading keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
