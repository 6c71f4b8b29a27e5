/*
 * Returns a list of UnionRankData sub-messages plus six fields with a self_ prefix, kept apart
 * from the list. These are four ints, self_icon, self_level, self_num and self_rank, and two
 * strings, self_leader_name and self_union_name. All the scalars are optional and omitted on write
 * at their defaults, 0 or the empty string.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionLevelRankResponse")]
    public class UnionLevelRankResponse : global::ProtoBuf.IExtensible
    {
        public UnionLevelRankResponse() {}

        /// <summary>
        /// ranks is created up front and read-only. protobuf-net fills it in wire order from tag 1,
        /// and an empty list writes nothing for that tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionRankData> _ranks = new global::System.Collections.Generic.List<UnionRankData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionRankData> ranks { get { return _ranks; } }

        private int _self_icon = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int self_icon { get { return _self_icon; } set { _self_icon = value; } }

        /// <summary>
        /// Both string members start as the empty string to agree with their DefaultValue, so a
        /// reader gets empty rather than null for a missing self_leader_name or self_union_name.
        /// </summary>
        private string _self_leader_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"self_leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string self_leader_name { get { return _self_leader_name; } set { _self_leader_name = value; } }

        private int _self_level = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"self_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int self_level { get { return _self_level; } set { _self_level = value; } }

        private int _self_num = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"self_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int self_num { get { return _self_num; } set { _self_num = value; } }

        /// <summary>
        /// A self_rank of 0 is not written and reads back as 0 when absent, so a receiver gets 0
        /// whenever the sender leaves self_rank out.
        /// </summary>
        private int _self_rank = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"self_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int self_rank { get { return _self_rank; } set { _self_rank = value; } }

        private string _self_union_name = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"self_union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string self_union_name { get { return _self_union_name; } set { _self_union_name = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
