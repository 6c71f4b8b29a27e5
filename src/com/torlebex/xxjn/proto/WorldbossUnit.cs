/*
 * Collects a boss state as one protobuf message: current and maximum hp as doubles, the caller's
 * damage, a killer id, the caller's own WbRankUnit, a list of WbRankUnit entries, a rid and a
 * WbRoleUnit. Scalars are written under tags 1 to 4 and 7, the nested messages under 5, 6 and 8 as
 * length-delimited sub-messages. Nothing here relates the fields to one another; hp stays
 * unclamped and ranks unsorted, as whatever was sent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldbossUnit")]
    public class WorldbossUnit : global::ProtoBuf.IExtensible
    {
        public WorldbossUnit() {}

        /// <summary>
        /// FixedSize writes each double as eight bytes; a 0.0 value equals the default and is
        /// omitted, so an absent tag reads back as 0.0.
        /// </summary>
        private double _bossHp = default(double);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossHp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double bossHp { get { return _bossHp; } set { _bossHp = value; } }

        /// <summary>
        /// No check ties bossHp to bossMaxHp; a ratio computed from them must guard against a zero
        /// maximum, which is what a missing tag yields.
        /// </summary>
        private double _bossMaxHp = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossMaxHp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double bossMaxHp { get { return _bossMaxHp; } set { _bossMaxHp = value; } }

        private int _damage = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int damage { get { return _damage; } set { _damage = value; } }

        /// <summary>
        /// killerRid is an int varint, while rid under tag 7 is a long; zero is omitted and reads
        /// back as zero.
        /// </summary>
        private int _killerRid = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killerRid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killerRid { get { return _killerRid; } set { _killerRid = value; } }

        /// <summary>
        /// Null until set or read from tag 5; a null myrank is not written, so callers must check
        /// it before use.
        /// </summary>
        private WbRankUnit _myrank = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"myrank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WbRankUnit myrank { get { return _myrank; } set { _myrank = value; } }

        /// <summary>
        /// Read-only list created with the object; deserializing appends one WbRankUnit per tag 6
        /// occurrence, keeping the order in the stream, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WbRankUnit> _ranks = new global::System.Collections.Generic.List<WbRankUnit>();
        [global::ProtoBuf.ProtoMember(6, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WbRankUnit> ranks { get { return _ranks; } }

        private long _rid = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rid { get { return _rid; } set { _rid = value; } }

        /// <summary>
        /// Null unless tag 8 is present; a null role is not written, so check it before reading its
        /// fields.
        /// </summary>
        private WbRoleUnit _role = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WbRoleUnit role { get { return _role; } set { _role = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
