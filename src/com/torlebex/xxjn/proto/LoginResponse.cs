/*
 * A reply returning a nested Player object and a token string as fields 1 and 2, serialized by
 * protobuf-net.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginResponse")]
    public class LoginResponse : global::ProtoBuf.IExtensible
    {
        public LoginResponse() {}

        /// <summary>
        /// Null by default and left off the wire when null. A reply without field 1 decodes with
        /// player still null, so readers must check it before use.
        /// </summary>
        private Player _player = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Player player { get { return _player; } set { _player = value; } }

        /// <summary>
        /// Has the same name as LoginRequest.token but is a separate field here, numbered 2 instead
        /// of 1.
        /// </summary>
        private string _token = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token { get { return _token; } set { _token = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
