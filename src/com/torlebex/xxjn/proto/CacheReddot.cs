/*
 * Message with a single optional long type under tag 1. A nullable backing field with Specified,
 * ShouldSerialize and Reset members lets protobuf-net write it only when assigned. Unknown tags
 * are kept in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheReddot")]
    public class CacheReddot : global::ProtoBuf.IExtensible
    {
        public CacheReddot() {}

        /// <summary>
        /// Null means unset. Once type is assigned, even 0, typeSpecified is true and tag 1 is
        /// written as a varint.
        /// </summary>
        private long? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long type { get { return _type ?? default(long); } set { _type = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified { get { return _type != null; } set { if (value == (_type == null)) _type = value ? this.type : (long?)null; } }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
