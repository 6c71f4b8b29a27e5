/*
 * Protobuf-net reply with two ints, finger and fingerDef, at tags 1 and 2, plus a RelaxResult enum
 * at tag 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FistResponse")]
    public class FistResponse : global::ProtoBuf.IExtensible
    {
        public FistResponse() {}

        private int _finger = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"finger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int finger { get { return _finger; } set { _finger = value; } }

        private int _fingerDef = default(int);
        /// <summary>
        /// Independent of finger; both are plain ints, and 0 for either is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fingerDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fingerDef { get { return _fingerDef; } set { _fingerDef = value; } }

        /// <summary>
        /// The enum travels as its underlying integer in a varint. Initializer and DefaultValue are
        /// both RELAX_SUCCESS, so a success result is not written and a reply lacking tag 3 decodes
        /// as success; changing one without the other would make an omitted result read back as a
        /// different member than was sent.
        /// </summary>
        private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RelaxResult.RELAX_SUCCESS)]
        public RelaxResult result { get { return _result; } set { _result = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
