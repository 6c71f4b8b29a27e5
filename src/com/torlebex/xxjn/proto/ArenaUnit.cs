/*
 * Wire contract for ArenaUnit, mapped by protobuf-net to tags 1–11 in declaration order. It holds
 * two 64-bit ids (avatarId, id), seven ints such as battlePower, level, rankNo and ship_level, the
 * string name and a repeated MatrixUnit list named unit. Ints and longs travel as varints, name as
 * a length-delimited string, and each unit entry as its own nested submessage. Zero, the empty
 * string and an empty list are all left off the wire. Unknown tags are kept in the extension slot
 * for re-encoding.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaUnit")]
    public class ArenaUnit : global::ProtoBuf.IExtensible
    {
        public ArenaUnit() {}

        /// <summary>
        /// avatarId is a long here but an int in BattleExp, so a value copied between the two
        /// messages must fit in 32 bits.
        /// </summary>
        private long _avatarId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private int _battlePower = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battlePower { get { return _battlePower; } set { _battlePower = value; } }

        private int _headframe = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headframe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headframe { get { return _headframe; } set { _headframe = value; } }

        /// <summary>
        /// The 64-bit id uses TwosComplement varint encoding. Small positive ids take few bytes,
        /// while any negative id takes ten.
        /// </summary>
        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// rankNo defaults to 0. A unit with rank 0 has no tag 7 on the wire and decodes with
        /// rankNo 0 either way.
        /// </summary>
        private int _rankNo = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rankNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankNo { get { return _rankNo; } set { _rankNo = value; } }

        private int _shipId = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shipId { get { return _shipId; } set { _shipId = value; } }

        private int _ship_level = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ship_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ship_level { get { return _ship_level; } set { _ship_level = value; } }

        private int _title = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title { get { return _title; } set { _title = value; } }

        /// <summary>
        /// The list is created with the instance and has no setter, so it is never null.
        /// protobuf-net appends each decoded MatrixUnit to it in wire order. With
        /// DataFormat.Default each element is a separate tag-11 submessage rather than part of a
        /// packed block.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MatrixUnit> _unit = new global::System.Collections.Generic.List<MatrixUnit>();
        [global::ProtoBuf.ProtoMember(11, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MatrixUnit> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
