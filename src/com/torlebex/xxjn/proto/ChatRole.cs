/*
 * Declares a protobuf-net contract holding a name string, an int region and a long rid as fields 1
 * to 3. ChatRequest and ChatUnit embed it as a nested message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRole")]
    public class ChatRole : global::ProtoBuf.IExtensible
    {
        public ChatRole() {}

        /// <summary>
        /// As a nested message, a ChatRole is written length-prefixed inside its parent. Any field
        /// here that equals its default adds no bytes to that prefix.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private int _region = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int region { get { return _region; } set { _region = value; } }

        private long _rid = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rid { get { return _rid; } set { _rid = value; } }

        /// <summary>
        /// Unknown fields from a newer peer are kept in this lazily created extension object, so
        /// re-serializing the role passes them on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
