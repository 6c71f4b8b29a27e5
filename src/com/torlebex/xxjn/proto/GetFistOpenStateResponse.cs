/*
 * Response message with a text field, interval (field 1), and a flag, open (field 2).
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFistOpenStateResponse")]
    public class GetFistOpenStateResponse : global::ProtoBuf.IExtensible
    {
        public GetFistOpenStateResponse() {}

        /// <summary>
        /// interval is kept as an opaque string that this class does not parse; an empty value is
        /// omitted on write.
        /// </summary>
        private string _interval = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string interval { get { return _interval; } set { _interval = value; } }

        private bool _open = false;
        /// <summary>
        /// open is written only when true, as tag 0x10 followed by 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool open { get { return _open; } set { _open = value; } }

        /// <summary>
        /// Undeclared fields read from the wire are kept here and written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
