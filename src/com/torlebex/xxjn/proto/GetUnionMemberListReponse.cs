/*
 * Holds a reply carrying a repeated list of member entries as field 1 and an optional enum result
 * as field 2. The list is never null. When no result was received, the result property reads
 * UNION_SUCCESS.
 */
namespace com.torlebex.xxjn.proto
{
    using scg = global::System.Collections.Generic;
    using tp = global::System.ComponentModel;
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name = @"GetUnionMemberListReponse")]
    public class GetUnionMemberListReponse : pb::IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so reading into an existing instance adds to
        /// its items rather than replacing them.
        /// </summary>
        private readonly scg::List<UnionMemberUnit> _unit = new scg::List<UnionMemberUnit>();
        /// <summary>
        /// A repeated field has no presence flag; an empty list writes nothing and reads back as an
        /// empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public scg::List<UnionMemberUnit> unit
        {
            get { return _unit; }
        }

        private UnionResult? _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UnionResult result
        {
            // A missing result reads as UNION_SUCCESS, so a sender that leaves it out is seen as
            // reporting success unless resultSpecified is checked.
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
