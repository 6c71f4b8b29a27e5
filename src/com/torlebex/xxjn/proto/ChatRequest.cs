/*
 * Declares a protobuf-net request contract with a message string, an optional nested ChatRole and
 * a ChatType enum as fields 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRequest")]
    public class ChatRequest : global::ProtoBuf.IExtensible
    {
        public ChatRequest() {}

        private string _message = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// Null when unset: nothing is written for field 2, and a reader that finds none leaves it
        /// null, so check it before use.
        /// </summary>
        private ChatRole _toRole = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"toRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatRole toRole { get { return _toRole; } set { _toRole = value; } }

        /// <summary>
        /// CHAT_WORLD is both the initializer and the default, so that type is never sent and a
        /// missing field 3 reads back as CHAT_WORLD.
        /// </summary>
        private ChatType _type = ChatType.CHAT_WORLD;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ChatType.CHAT_WORLD)]
        public ChatType type { get { return _type; } set { _type = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
