/*
 * Defines a protobuf-net message with one optional integer field, type, under tag 1. Its nullable
 * backing field records whether the field was set, so an explicit 0 can be told apart from an
 * absent value. Tags this class does not declare are kept in an extension object when the message
 * is read.
 */
namespace com.torlebex.xxjn.proto
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetArenaMainRequest")]
    public class GetArenaMainRequest : global::ProtoBuf.IExtensible
    {
        private System.Nullable<int> _type;
        
        private global::ProtoBuf.IExtension extensionObject;
        
        public GetArenaMainRequest() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                // Acts only when presence actually flips: turning it on while null stores 0,
                // turning it off clears the value, and any other call leaves it as it is.
                if (value == (_type == null)) _type = value ? type : (int?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
