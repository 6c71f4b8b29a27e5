/*
 * Declares a protobuf-net contract of ten scalar fields numbered 1 to 10: the ints battle_power,
 * end_time, level, quality, refactor_num, reward_exp, reward_gold and sid, and the longs pid and
 * role_id. Every field is optional and defaults to 0, so only non-zero values reach the wire, and
 * a decoded instance shows 0 for any field the sender left unset. The properties have no checks,
 * so any int or long value is accepted on either side.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DefenceSoul")]
    public class DefenceSoul : global::ProtoBuf.IExtensible
    {
        public DefenceSoul() {}

        /// <summary>
        /// Every int field here uses TwosComplement, a plain varint: small positive values take one
        /// or two bytes, while any negative value takes ten.
        /// </summary>
        private int _battle_power = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        /// <summary>
        /// Held as a 32-bit int, so values above 2,147,483,647 cannot be represented. The code
        /// applies no conversion or range check.
        /// </summary>
        private int _end_time = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time { get { return _end_time; } set { _end_time = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        /// <summary>
        /// pid and role_id are longs, encoded as 64-bit varints; a 0 in either is indistinguishable
        /// from an unset field.
        /// </summary>
        private long _pid = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long pid { get { return _pid; } set { _pid = value; } }

        private int _quality = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality { get { return _quality; } set { _quality = value; } }

        private int _refactor_num = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refactor_num { get { return _refactor_num; } set { _refactor_num = value; } }

        private int _reward_exp = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reward_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_exp { get { return _reward_exp; } set { _reward_exp = value; } }

        private int _reward_gold = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_gold { get { return _reward_gold; } set { _reward_gold = value; } }

        private long _role_id = default(long);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id { get { return _role_id; } set { _role_id = value; } }

        /// <summary>
        /// This is the last field, number 10. Any field added later needs a fresh number, so older
        /// readers place it in the extension object instead of misreading it.
        /// </summary>
        private int _sid = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sid { get { return _sid; } set { _sid = value; } }

        /// <summary>
        /// A lazily created store for unknown fields, filled only when GetExtensionObject is called
        /// with createIfMissing true. It lets this message round-trip fields it does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
