/*
 * Wire contract for AtkFistResponse: a RelaxResult enum at tag 1 and an int win at tag 2, both
 * encoded as varints. Unknown tags are kept in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AtkFistResponse")]
    public class AtkFistResponse : global::ProtoBuf.IExtensible
    {
        public AtkFistResponse() {}

        /// <summary>
        /// The default is RELAX_SUCCESS, so that value is never written, and a response lacking tag
        /// 1 decodes as RELAX_SUCCESS.
        /// </summary>
        private RelaxResult _result = RelaxResult.RELAX_SUCCESS;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RelaxResult.RELAX_SUCCESS)]
        public RelaxResult result { get { return _result; } set { _result = value; } }

        /// <summary>
        /// win is an int, not a bool. A value of 0 is omitted and reads back as 0.
        /// </summary>
        private int _win = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int win { get { return _win; } set { _win = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
