/*
 * Defines GetMainResponse, a protobuf-net message combining a flag, two hour values and two lists.
 * The fields are can_attack (1), end_hour (2), guilds (3), msg (4) and start_hour (5), and each
 * scalar falls back to false or 0 when absent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMainResponse")]
    public class GetMainResponse : global::ProtoBuf.IExtensible
    {
        public GetMainResponse() {}

        private bool _can_attack = false;
        /// <summary>
        /// A false value is not written, so a missing field and an explicit false read back the
        /// same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"can_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool can_attack { get { return _can_attack; } set { _can_attack = value; } }

        private int _end_hour = default(int);
        /// <summary>
        /// A plain int with no range check here. For example, 22 encodes as 10 16, and 0 is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_hour { get { return _end_hour; } set { _end_hour = value; } }

        private readonly global::System.Collections.Generic.List<WarGuild> _guilds = new global::System.Collections.Generic.List<WarGuild>();
        /// <summary>
        /// A non-null, append-on-read list of WarGuild, with one field-3 record per entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarGuild> guilds { get { return _guilds; } }

        private readonly global::System.Collections.Generic.List<WarMessage> _msg = new global::System.Collections.Generic.List<WarMessage>();
        /// <summary>
        /// A non-null, append-on-read list of WarMessage, with one field-4 record per entry. It is
        /// independent of guilds, so their lengths need not match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarMessage> msg { get { return _msg; } }

        private int _start_hour = default(int);
        /// <summary>
        /// The key is (5 &lt;&lt; 3) | 0 = 40, so a value of 20 encodes as 28 14. Nothing in the
        /// class orders start_hour relative to end_hour.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"start_hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_hour { get { return _start_hour; } set { _start_hour = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
