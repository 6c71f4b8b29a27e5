/*
 * Bundles cached updates into one message. Tags 1 to 3 and 5 to 11 each hold an optional nested
 * message, and an int optType sits under tag 4. Every nested field starts null and is left out
 * while null, so a sender fills only the parts it has. Nothing here limits how many parts are set
 * at once or ties optType to a given part, so a reader must null-check each property before using
 * it.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheUnit")]
    public class CacheUnit : global::ProtoBuf.IExtensible
    {
        public CacheUnit() {}

        /// <summary>
        /// DataFormat.Default writes a set value as a length-prefixed nested message. A null value
        /// matches the default and writes nothing.
        /// </summary>
        private CacheEctype _ectype = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ectype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheEctype ectype { get { return _ectype; } set { _ectype = value; } }

        private CacheExpedition _expedition = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expedition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheExpedition expedition { get { return _expedition; } set { _expedition = value; } }

        private CacheItem _item = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheItem item { get { return _item; } set { _item = value; } }

        /// <summary>
        /// The only scalar field. An optType of 0 is not written, and a missing tag 4 reads back as
        /// 0.
        /// </summary>
        private int _optType = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"optType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int optType { get { return _optType; } set { _optType = value; } }

        private CacheReddot _reddot = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reddot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheReddot reddot { get { return _reddot; } set { _reddot = value; } }

        private CacheRoler _roler = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roler", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheRoler roler { get { return _roler; } set { _roler = value; } }

        /// <summary>
        /// Holds a CacheShip, whose own optional ints are sent only when their Specified flag is
        /// true.
        /// </summary>
        private CacheShip _ship = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ship", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheShip ship { get { return _ship; } set { _ship = value; } }

        /// <summary>
        /// Same CacheItem type as item, but under tag 8 instead of tag 3. The two are read and
        /// written independently, and assigning one leaves the other untouched.
        /// </summary>
        private CacheItem _shipEquipItem = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shipEquipItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheItem shipEquipItem { get { return _shipEquipItem; } set { _shipEquipItem = value; } }

        /// <summary>
        /// Nested CacheShipSkill under tag 9, null unless the received message contains that tag.
        /// </summary>
        private CacheShipSkill _shipskill = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shipskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheShipSkill shipskill { get { return _shipskill; } set { _shipskill = value; } }

        private CacheSoul _soul = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CacheSoul soul { get { return _soul; } set { _soul = value; } }

        /// <summary>
        /// Tag 11 carries a TaskCompleteTip; like the other parts it stays null unless tag 11 is
        /// present.
        /// </summary>
        private TaskCompleteTip _taskCompleteTip = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"taskCompleteTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskCompleteTip taskCompleteTip { get { return _taskCompleteTip; } set { _taskCompleteTip = value; } }

        /// <summary>
        /// Keeps undeclared tags so they survive a round trip through this container.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
