/*
 * Holds a search reply with an optional nested union entry as field 1 and an optional enum result
 * as field 2. The nested entry is a plain reference that is null when absent. The result tracks
 * presence through a nullable field and falls back to UNION_SUCCESS.
 */
namespace com.torlebex.xxjn.proto
{
    using tp = global::System.ComponentModel;
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name=@"SearchUnionReponse")]
    public class SearchUnionReponse : pb::IExtensible
    {
        /// <summary>
        /// Unlike the value fields, this reference needs no Specified pair: null means absent, and
        /// protobuf-net writes the nested message only when it is not null.
        /// </summary>
        private SimpleUnionUnit _unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [tp::DefaultValue(null)]
        public SimpleUnionUnit unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private UnionResult? _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UnionResult result
        {
            // An absent result reads as UNION_SUCCESS even when unit is null, so code that tests
            // only result can treat an empty search as a success.
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set { if (value == (_result == null)) _result = value ? result : (UnionResult?)null; }
        }

        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
