/*
 * Holds a search request with one optional string as field 1. A null backing field marks it
 * absent. The getter reads an empty string in that case, and the Specified pair controls whether
 * the field is written.
 */
namespace com.torlebex.xxjn.proto
{
    using tp = global::System.ComponentModel;
    using global::System.Xml.Serialization;
    using pb = global::ProtoBuf;

    [global::System.Serializable, pb::ProtoContract(Name =@"SearchUnionRequest")]
    public class SearchUnionRequest : pb::IExtensible
    {
        private string _name_or_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name_or_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name_or_id
        {
            // Returns "" when unset, so callers never get null, but a missing and an empty search
            // term read the same.
            get { return _name_or_id ?? ""; }
            set { _name_or_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool name_or_idSpecified
        {
            get { return _name_or_id != null; }
            // Setting true when unset stores "" so an empty field 1 is sent; setting false clears
            // it so the request carries no fields.
            set { if (value == (_name_or_id == null)) _name_or_id = value ? name_or_id : (string)null; }
        }
        private bool ShouldSerializename_or_id() { return name_or_idSpecified; }
        private void Resetname_or_id() { name_or_idSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
