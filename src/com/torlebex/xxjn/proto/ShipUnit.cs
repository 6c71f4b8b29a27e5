/*
 * A protobuf-net record mixing scalars with two repeated members, one of plain ints and one of
 * nested SkillUnit messages, under tags 1 to 5. Both lists are fixed instances that reading
 * appends to, and scalars equal to their defaults are not written.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShipUnit")]
    public class ShipUnit : global::ProtoBuf.IExtensible
    {
        public ShipUnit() {}

        /// <summary>
        /// Without IsPacked, each int is written as its own tag 1 varint, so a list of n ids costs
        /// at least 2n bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _equipId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"equipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> equipId { get { return _equipId; } }

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id { get { return _id; } set { _id = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private float _morale = default(float);
        /// <summary>
        /// FixedSize writes the float as four raw bytes, so every nonzero morale costs five bytes
        /// with its tag. A zero morale equals the default and is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"morale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float morale { get { return _morale; } set { _morale = value; } }

        /// <summary>
        /// Each SkillUnit is written as a length-prefixed nested message under tag 5, and no setter
        /// exists, so the list can only be filled in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillUnit> _skill = new global::System.Collections.Generic.List<SkillUnit>();
        [global::ProtoBuf.ProtoMember(5, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillUnit> skill { get { return _skill; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
