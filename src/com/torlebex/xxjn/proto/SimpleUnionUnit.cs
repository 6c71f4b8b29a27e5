/*
 * A flat protobuf-net record of ten scalar members (ints, longs and strings) under tags 1 to 10,
 * with no nested or repeated members. Each member starts at a value equal to its DefaultValue
 * attribute, so a member still at that value is omitted on write and reads back the same when
 * absent. Setters store values as given, with no checks across members. Unknown tags from the wire
 * are kept in the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SimpleUnionUnit")]
    public class SimpleUnionUnit : global::ProtoBuf.IExtensible
    {
        public SimpleUnionUnit() {}

        /// <summary>
        /// battle_power is a 32-bit int, so values beyond 2,147,483,647 cannot be held, and a
        /// negative value takes ten bytes on the wire.
        /// </summary>
        private int _battle_power = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        private long _id = default(long);
        /// <summary>
        /// A zero id is not written, so a reader of an unfilled record sees id 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        /// <summary>
        /// limit_level and level are independent ints, and nothing here compares them.
        /// </summary>
        private int _limit_level = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limit_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limit_level { get { return _limit_level; } set { _limit_level = value; } }

        private int _member_maxNum = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"member_maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_maxNum { get { return _member_maxNum; } set { _member_maxNum = value; } }

        private int _member_num = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_num { get { return _member_num; } set { _member_num = value; } }

        private long _message_id = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long message_id { get { return _message_id; } set { _message_id = value; } }

        /// <summary>
        /// Both strings start as "" and go out as length-prefixed UTF-8. A name of n UTF-8 bytes,
        /// with n under 128, costs n + 2 bytes including tag and length.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private string _owner_name = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner_name { get { return _owner_name; } set { _owner_name = value; } }

        private int _state = default(int);
        /// <summary>
        /// 0 is the default, is skipped on write, and is what a reader gets when tag 10 is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state { get { return _state; } set { _state = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
