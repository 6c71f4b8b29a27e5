/*
 * Holds one entry of a damage ranking as a protobuf message: damage, an isKiller flag, killNum, a
 * name and rankNo under tags 1 to 5. WorldbossUnit uses this type for both its single myrank field
 * and its repeated ranks list, so a change to these tags affects both.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WbRankUnit")]
    public class WbRankUnit : global::ProtoBuf.IExtensible
    {
        public WbRankUnit() {}

        /// <summary>
        /// damage is a 32-bit int, so totals above int.MaxValue cannot be held here; the varint
        /// encoding takes more bytes as the value grows.
        /// </summary>
        private int _damage = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int damage { get { return _damage; } set { _damage = value; } }

        /// <summary>
        /// The bool is written as a varint 0 or 1; false equals the default and is omitted, so an
        /// absent tag reads back as false.
        /// </summary>
        private bool _isKiller = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isKiller", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool isKiller { get { return _isKiller; } set { _isKiller = value; } }

        private int _killNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killNum { get { return _killNum; } set { _killNum = value; } }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name { get { return _name; } set { _name = value; } }

        /// <summary>
        /// rankNo of zero is not written and cannot be told apart from a missing tag when read.
        /// </summary>
        private int _rankNo = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rankNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankNo { get { return _rankNo; } set { _rankNo = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
