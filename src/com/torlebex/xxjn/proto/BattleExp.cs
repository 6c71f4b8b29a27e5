/*
 * Wire contract for BattleExp: ten ints at tags 1–10. Several come in pairs with and without an
 * old prefix (oldExp/exp, oldExpMax/expMax, oldLevel/level), alongside addExp, avatarId, quality
 * and type. protobuf-net encodes each as a varint and skips any that are 0, so a zero oldLevel and
 * an unset oldLevel look the same to the reader. The class does no arithmetic and checks no
 * relation between the fields; the reader gets exactly what the sender set.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleExp")]
    public class BattleExp : global::ProtoBuf.IExtensible
    {
        public BattleExp() {}

        /// <summary>
        /// addExp is stored as sent and never recomputed from oldExp and exp. Readers that need the
        /// values consistent must check them themselves.
        /// </summary>
        private int _addExp = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int addExp { get { return _addExp; } set { _addExp = value; } }

        /// <summary>
        /// avatarId is an int here but a long in ArenaUnit, so a value taken from
        /// ArenaUnit.avatarId must lie within int range to fit.
        /// </summary>
        private int _avatarId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private int _exp = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp { get { return _exp; } set { _exp = value; } }

        private int _expMax = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expMax { get { return _expMax; } set { _expMax = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private int _oldExp = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"oldExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oldExp { get { return _oldExp; } set { _oldExp = value; } }

        private int _oldExpMax = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"oldExpMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oldExpMax { get { return _oldExpMax; } set { _oldExpMax = value; } }

        private int _oldLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"oldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oldLevel { get { return _oldLevel; } set { _oldLevel = value; } }

        /// <summary>
        /// quality and type are plain ints, not enums, so any integer the sender writes is
        /// accepted.
        /// </summary>
        private int _quality = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality { get { return _quality; } set { _quality = value; } }

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// Keeps wire fields whose tags fall outside 1–10 and is allocated lazily by
        /// GetExtensionObject, so those fields survive a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
