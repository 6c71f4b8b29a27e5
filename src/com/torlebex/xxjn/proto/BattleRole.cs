/*
 * Defines a protobuf-net message for one battle participant: an int battle_power, a 64-bit id, a
 * name, an optional nested ShipUnit and a repeated list of BattleUnit entries. The serializer maps
 * each property by its ProtoMember tag, so the tag numbers fix the wire layout and renaming a
 * property does not. Tags this class does not know are kept in the extension slot and written back
 * out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRole")]
    public class BattleRole : global::ProtoBuf.IExtensible
    {
        public BattleRole() {}

        private int _battle_power = default(int);
        /// <summary>
        /// TwosComplement is plain varint encoding, so a negative power costs ten bytes while small
        /// positive values take one or two. A 0 equals the DefaultValue and is skipped on write;
        /// the reader then gets 0 from the field initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_power { get { return _battle_power; } set { _battle_power = value; } }

        private long _id = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Starts as "" to match DefaultValue(""), so a role with no name writes nothing for tag 3
        /// and reads back as "" rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// Starts null to match its DefaultValue, so a role without a ship omits tag 4 and
        /// deserializes with ship still null.
        /// </summary>
        private ShipUnit _ship = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShipUnit ship { get { return _ship; } set { _ship = value; } }

        /// <summary>
        /// The list is readonly and exposed through a getter only, so deserialization appends into
        /// this same instance. Merging a second payload into an existing object therefore adds its
        /// units after the ones already held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleUnit> _unit = new global::System.Collections.Generic.List<BattleUnit>();
        [global::ProtoBuf.ProtoMember(5, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleUnit> unit { get { return _unit; } }

        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. The extension
        /// object then holds the raw unknown tags for re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
