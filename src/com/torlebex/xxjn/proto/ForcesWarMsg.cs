/*
 * Protobuf-net message carrying a string content at tag 1 and two ints, id and time, at tags 2 and
 * 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ForcesWarMsg")]
    public class ForcesWarMsg : global::ProtoBuf.IExtensible
    {
        public ForcesWarMsg() {}

        private string _content = "";
        /// <summary>
        /// Written length-delimited with key 0x0A as UTF-8; an empty string equals the DefaultValue
        /// and is skipped, so readers see empty text when it is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content { get { return _content; } set { _content = value; } }

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        private int _time = default(int);
        /// <summary>
        /// A 32-bit int, so values above 2147483647 cannot be held; 0 is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time { get { return _time; } set { _time = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
