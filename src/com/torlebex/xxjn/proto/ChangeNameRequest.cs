/*
 * Declares a protobuf-net request contract with one string field, nickname, as field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeNameRequest")]
    public class ChangeNameRequest : global::ProtoBuf.IExtensible
    {
        public ChangeNameRequest() {}

        /// <summary>
        /// Strings go out length-prefixed in UTF-8. The initializer and DefaultValue agree, so a
        /// nickname equal to the default is skipped, and a reader without field 1 gets that same
        /// default instead of null.
        /// </summary>
        private string _nickname = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname { get { return _nickname; } set { _nickname = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
