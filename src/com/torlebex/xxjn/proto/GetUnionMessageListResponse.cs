/*
 * Holds a reply with a repeated list of message entries as field 1 and an optional enum result as
 * field 2. The list exists from construction and has no setter. The result reads UNION_SUCCESS
 * unless a value was set or received.
 */
namespace com.torlebex.xxjn.proto
{
    using scg = global::System.Collections.Generic;
    using pb = global::ProtoBuf;
    [global::System.Serializable, pb::ProtoContract(Name = @"GetUnionMessageListResponse")]
    public class GetUnionMessageListResponse : pb::IExtensible
    {
        /// <summary>
        /// Because the list is readonly and created here, callers can add to it directly without a
        /// null check, and repeated reads into one instance accumulate entries.
        /// </summary>
        private readonly scg::List<MessageUnit> _unit = new scg::List<MessageUnit>();
        [global::ProtoBuf.ProtoMember(1, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public scg::List<MessageUnit> unit
        {
            get { return _unit; }
        }

        private UnionResult? _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UnionResult result
        {
            // Falls back to UNION_SUCCESS when absent, so an unset result and an explicit success
            // look the same here.
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // Setting true on an unset result stores UNION_SUCCESS as an explicit value; setting
            // false drops it so nothing is written for field 2.
            set { if (value == (_result == null)) _result = value ? result : (UnionResult?)null; }
        }

        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
