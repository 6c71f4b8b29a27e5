/*
 * Describes a player as a 64-bit playerId, a user string and a repeated list of RoleUnit messages,
 * mapped to protobuf fields 1, 2 and 3. The scalars are optional, and the list is filled by
 * appending during decoding.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Player")]
    public class Player : global::ProtoBuf.IExtensible
    {
        public Player() {}

        private long _playerId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long playerId { get { return _playerId; } set { _playerId = value; } }

        /// <summary>
        /// Starts as the empty string, so the property is not null on a fresh instance. That empty
        /// value matches the default and is not serialized.
        /// </summary>
        private string _user = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user { get { return _user; } set { _user = value; } }

        /// <summary>
        /// The field is readonly and created inline, so the list is never null and is never
        /// replaced. protobuf-net adds each decoded RoleUnit to it, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleUnit> _roler_lst = new global::System.Collections.Generic.List<RoleUnit>();
        /// <summary>
        /// Repeated fields take no IsRequired or DefaultValue. Each element is written under tag 3
        /// as its own nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"roler_lst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleUnit> roler_lst { get { return _roler_lst; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
