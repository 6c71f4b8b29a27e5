/*
 * Message with two optional scalars: a string binding_id under tag 1 and a varint int binding_type
 * under tag 2. An extension slot keeps unrecognised tags, so they survive a read followed by a
 * write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BindingGoogleOrFBRequest")]
    public class BindingGoogleOrFBRequest : global::ProtoBuf.IExtensible
    {
        public BindingGoogleOrFBRequest() {}

        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an unset id is omitted and reads back as ""
        /// rather than null.
        /// </summary>
        private string _binding_id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"binding_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string binding_id { get { return _binding_id; } set { _binding_id = value; } }

        private int _binding_type = default(int);
        /// <summary>
        /// A binding_type of 0 equals the default and is not written, so a receiver cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"binding_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int binding_type { get { return _binding_type; } set { _binding_type = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
