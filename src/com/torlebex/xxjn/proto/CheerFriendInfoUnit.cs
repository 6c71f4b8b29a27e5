/*
 * Declares a protobuf-net contract with seven fields: the longs avatarId and rid, the ints
 * headFrame, level and state, a name string, and a repeated list of SimpleSoulUnit messages as
 * field 6. Scalars and the string are left out when they equal their defaults, and the list is
 * written as one entry per element. The list is created with the object and never replaced, so
 * code fills it through the getter.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CheerFriendInfoUnit")]
    public class CheerFriendInfoUnit : global::ProtoBuf.IExtensible
    {
        public CheerFriendInfoUnit() {}

        private long _avatarId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long avatarId { get { return _avatarId; } set { _avatarId = value; } }

        private int _headFrame = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headFrame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headFrame { get { return _headFrame; } set { _headFrame = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private long _rid = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rid { get { return _rid; } set { _rid = value; } }

        /// <summary>
        /// Readonly and set once here, so the list is never null. With no setter to call,
        /// protobuf-net appends decoded items to this instance, which means merging into a reused
        /// object adds to what it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SimpleSoulUnit> _soulUnit = new global::System.Collections.Generic.List<SimpleSoulUnit>();
        /// <summary>
        /// No IsRequired or DefaultValue applies to a repeated field. An empty list writes nothing
        /// and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"soulUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SimpleSoulUnit> soulUnit { get { return _soulUnit; } }

        /// <summary>
        /// Field 7 follows the list in number only. protobuf-net matches it by number, so it
        /// decodes correctly wherever it appears among the list entries.
        /// </summary>
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state { get { return _state; } set { _state = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
