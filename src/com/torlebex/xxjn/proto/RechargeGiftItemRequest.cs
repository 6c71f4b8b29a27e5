/*
 * Protobuf-net message with one optional 64-bit field, entry_id. The field is held in a nullable
 * backing field so an unset id can be told apart from 0. Its ShouldSerialize method skips the
 * field on write when it is unset.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeGiftItemRequest")]
    public partial class RechargeGiftItemRequest : global::ProtoBuf.IExtensible
    {
        public RechargeGiftItemRequest() {}
        
        private long? _entry_id = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entry_idSpecified
        {
            get { return _entry_id != null; }
            set
            {
                // Setting entry_idSpecified to true on an unset field stores 0 explicitly. Setting
                // it to false drops any value, so the id is then left off the wire.
                if (value == (_entry_id == null)) _entry_id = value ? entry_id : (long?)null;
            }
        }
        private bool ShouldSerializeentry_id() => entry_idSpecified;
        
        private void Resetentry_id() => entry_idSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }
}
