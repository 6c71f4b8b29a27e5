/*
 * Request message holding a cdkey string under tag 1 and a platform int under tag 2, read and
 * written by protobuf-net through the public properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseCdkeyRequest")]
    public class UseCdkeyRequest : global::ProtoBuf.IExtensible
    {
        public UseCdkeyRequest() {}

        /// <summary>
        /// Strings are written length-prefixed as UTF-8; a value equal to the declared default is
        /// omitted, and reading a message that lacks tag 1 leaves this initial value in place
        /// rather than null.
        /// </summary>
        private string _cdkey = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cdkey { get { return _cdkey; } set { _cdkey = value; } }

        private int _platform = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int platform { get { return _platform; } set { _platform = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
