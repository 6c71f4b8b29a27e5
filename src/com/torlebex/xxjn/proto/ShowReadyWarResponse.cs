/*
 * A protobuf-net reply holding a repeated list of nested AttackRole messages and five scalars. Its
 * war_id sits at tag 6 while the request's war_id sits at tag 1, since tag numbers only have to be
 * unique within one message. Scalars equal to their defaults are skipped on write, and unknown
 * tags go to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowReadyWarResponse")]
    public class ShowReadyWarResponse : global::ProtoBuf.IExtensible
    {
        public ShowReadyWarResponse() {}

        /// <summary>
        /// Merging a second reply into the same instance appends more AttackRole entries instead of
        /// replacing them, so clear the list first if a fresh set is wanted.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AttackRole> _attack_roles = new global::System.Collections.Generic.List<AttackRole>();
        [global::ProtoBuf.ProtoMember(1, Name=@"attack_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttackRole> attack_roles { get { return _attack_roles; } }

        private int _crystal = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int crystal { get { return _crystal; } set { _crystal = value; } }

        /// <summary>
        /// guild_id is 64-bit while crystal and icon are 32-bit. All three are varints, so small
        /// values stay short on the wire.
        /// </summary>
        private long _guild_id = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long guild_id { get { return _guild_id; } set { _guild_id = value; } }

        private int _icon = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon { get { return _icon; } set { _icon = value; } }

        /// <summary>
        /// An empty name is skipped on write, and a reader using this class gets "" rather than
        /// null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        private long _war_id = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long war_id { get { return _war_id; } set { _war_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
