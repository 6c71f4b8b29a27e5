/*
 * A protobuf-net record of two integers and two strings under tags 1 to 4. Each member equal to
 * its declared default is left off the wire, and fields with unknown tags are kept in the
 * extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleUnit")]
    public class RoleUnit : global::ProtoBuf.IExtensible
    {
        public RoleUnit() {}

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private long _role_id = default(long);
        /// <summary>
        /// role_id is 64-bit, so an id above the int range survives the round trip, which level
        /// could not hold.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id { get { return _role_id; } set { _role_id = value; } }

        /// <summary>
        /// Strings start as "" rather than null, so a field that was never read yields an empty
        /// name, not null.
        /// </summary>
        private string _role_name = "";
        /// <summary>
        /// Strings go out as length-prefixed UTF-8, and an empty string equals the default and is
        /// not sent. protobuf-net also skips a null, so a reader using this class gets "" back.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name { get { return _role_name; } set { _role_name = value; } }

        private string _server_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server_name { get { return _server_name; } set { _server_name = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
