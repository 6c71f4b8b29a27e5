/*
 * Declares a protobuf-net contract holding two nested ChatRole messages, fromRole and toRole,
 * along with a message string, a ChatType, an int tm, an int toRoleOnline and a long union_id,
 * numbered 1 to 7. Both role fields start null and every scalar starts at its default, so an
 * instance may carry only the fields the sender filled in.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatUnit")]
    public class ChatUnit : global::ProtoBuf.IExtensible
    {
        public ChatUnit() {}

        /// <summary>
        /// Null until set. With DefaultValue(null), an unset role writes nothing, and a reader that
        /// finds no field 1 leaves it null.
        /// </summary>
        private ChatRole _fromRole = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fromRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatRole fromRole { get { return _fromRole; } set { _fromRole = value; } }

        private string _message = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        private int _tm = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tm { get { return _tm; } set { _tm = value; } }

        private ChatRole _toRole = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"toRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatRole toRole { get { return _toRole; } set { _toRole = value; } }

        /// <summary>
        /// Stored as an int, not a bool, so any value the peer sends survives intact. 0 is the
        /// default and is omitted.
        /// </summary>
        private int _toRoleOnline = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"toRoleOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int toRoleOnline { get { return _toRoleOnline; } set { _toRoleOnline = value; } }

        /// <summary>
        /// CHAT_WORLD is the initializer and the default, so entries of that type carry no field 6
        /// and decode back to CHAT_WORLD.
        /// </summary>
        private ChatType _type = ChatType.CHAT_WORLD;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ChatType.CHAT_WORLD)]
        public ChatType type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// A 64-bit varint as field 7; when it is 0 it is absent from the wire.
        /// </summary>
        private long _union_id = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long union_id { get { return _union_id; } set { _union_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
