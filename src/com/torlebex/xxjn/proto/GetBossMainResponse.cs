/*
 * Declares a protobuf-net reply that combines an optional nested WorldbossUnit (extra, tag 1),
 * four optional varint integers (freePeekNum, killPoint, morale and reviveCd, tags 2 to 5), a
 * repeated WbRoleUnit list (roles, tag 6) and a repeated integer list (specialSoulId, tag 7).
 * Scalars equal to 0 and a null extra are left off the wire. Both lists are created with the
 * object and exposed without setters, so decoding appends into them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBossMainResponse")]
    public class GetBossMainResponse : global::ProtoBuf.IExtensible
    {
        public GetBossMainResponse() {}

        private WorldbossUnit _extra = null;
        /// <summary>
        /// Defaults to null, and a null value is not written. After reading a message without tag 1
        /// it is still null, so readers must test for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WorldbossUnit extra { get { return _extra; } set { _extra = value; } }

        private int _freePeekNum = default(int);
        /// <summary>
        /// Each of the four integers from tag 2 to tag 5 follows the same rule: 0 is omitted and
        /// decodes as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"freePeekNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int freePeekNum { get { return _freePeekNum; } set { _freePeekNum = value; } }

        private int _killPoint = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killPoint { get { return _killPoint; } set { _killPoint = value; } }

        private int _morale = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"morale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int morale { get { return _morale; } set { _morale = value; } }

        private int _reviveCd = default(int);
        /// <summary>
        /// Tag 5. As with the other integers, an explicit 0 and an absent field are
        /// indistinguishable once decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reviveCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reviveCd { get { return _reviveCd; } set { _reviveCd = value; } }

        private readonly global::System.Collections.Generic.List<WbRoleUnit> _roles = new global::System.Collections.Generic.List<WbRoleUnit>();
        /// <summary>
        /// Each WbRoleUnit is a separate length-delimited entry under tag 6, kept in the order
        /// sent. Decoding into an already filled instance adds to the existing roles.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WbRoleUnit> roles { get { return _roles; } }

        private readonly global::System.Collections.Generic.List<int> _specialSoulId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not packed, so every integer carries its own tag 7 header. An empty list emits nothing,
        /// and duplicate ids are kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"specialSoulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> specialSoulId { get { return _specialSoulId; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
