/*
 * Declares a protobuf-net request contract carrying one string, notice, as field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeUnionNoticeRequest")]
    public class ChangeUnionNoticeRequest : global::ProtoBuf.IExtensible
    {
        public ChangeUnionNoticeRequest() {}

        /// <summary>
        /// Matches field 1 of ChangeUnionNoticeReponse in number and format. A notice equal to the
        /// default is skipped on write, and readers that see no field 1 keep the initializer value.
        /// </summary>
        private string _notice = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice { get { return _notice; } set { _notice = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
