/*
 * Wire contract for AttackSoul, serialized by protobuf-net as varints under tags 1–6: ints
 * battle_power, level, quality and sid, and longs pid and role_id. Every field is optional with a
 * default of 0, so a zero is left off the wire and an absent tag decodes as 0. Tags this class
 * does not declare are kept in the extension slot and written back when the object is
 * re-serialized.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttackSoul")]
    public class AttackSoul : global::ProtoBuf.IExtensible
    {
        public AttackSoul() {}

        private int _battle_power = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        /// <summary>
        /// pid is a long but sid is an int. Under TwosComplement a negative value of either costs
        /// ten bytes on the wire, because protobuf sign-extends negative int32 values to 64 bits.
        /// </summary>
        private long _pid = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long pid { get { return _pid; } set { _pid = value; } }

        private int _quality = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality { get { return _quality; } set { _quality = value; } }

        private long _role_id = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id { get { return _role_id; } set { _role_id = value; } }

        private int _sid = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sid { get { return _sid; } set { _sid = value; } }

        /// <summary>
        /// Stays null until protobuf-net meets an unknown tag or GetExtensionObject is called with
        /// createIfMissing true. The explicit interface implementation keeps it out of the class's
        /// public surface.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
