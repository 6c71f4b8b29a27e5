/*
 * A protobuf-net message with two strings, args and content, and five ints, count, end, id,
 * interval and start, as optional fields 1 to 7. Each field falls back to its default when absent.
 * A message that sets nothing therefore encodes to zero bytes apart from extension data.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Message")]
    public class Message : global::ProtoBuf.IExtensible
    {
        public Message() {}

        /// <summary>
        /// Empty by default and omitted when empty. It is a single string field, so any structure
        /// inside it is up to the code that reads it.
        /// </summary>
        private string _args = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string args { get { return _args; } set { _args = value; } }

        private string _content = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content { get { return _content; } set { _content = value; } }

        /// <summary>
        /// count, end, id, interval and start are all plain ints encoded as varints. Each reads as
        /// 0 when not sent, and a negative value takes ten bytes.
        /// </summary>
        private int _count = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count { get { return _count; } set { _count = value; } }

        private int _end = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        /// <summary>
        /// An int here, unlike the long id in Mail, so values above Int32.MaxValue cannot be
        /// carried.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        private int _interval = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interval { get { return _interval; } set { _interval = value; } }

        /// <summary>
        /// This is field 7, so protobuf-net writes it after interval even though it is declared
        /// last.
        /// </summary>
        private int _start = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start { get { return _start; } set { _start = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
