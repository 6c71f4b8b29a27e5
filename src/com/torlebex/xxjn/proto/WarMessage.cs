/*
 * Protobuf message naming a role and a target guild as strings (tags 1 and 2) together with a
 * 64-bit war_id (tag 3), read and written by protobuf-net through the public properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarMessage")]
    public class WarMessage : global::ProtoBuf.IExtensible
    {
        public WarMessage() {}

        /// <summary>
        /// Both names start as the empty string instead of null, and an empty name equals the
        /// DefaultValue and is not written, so reading a message without these tags still yields
        /// usable strings.
        /// </summary>
        private string _role_name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name { get { return _role_name; } set { _role_name = value; } }

        private string _target_guild_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_guild_name { get { return _target_guild_name; } set { _target_guild_name = value; } }

        /// <summary>
        /// Written as a varint; zero is omitted and reads back as zero, the same as a missing tag.
        /// </summary>
        private long _war_id = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long war_id { get { return _war_id; } set { _war_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
