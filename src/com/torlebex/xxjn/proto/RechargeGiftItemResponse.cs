/*
 * Protobuf-net message holding an optional enum result and an optional nested RoleBuy message.
 * result uses the nullable-backing pattern with Specified, ShouldSerialize and Reset members.
 * role_buy is a plain reference with no Specified flag, and unknown fields go to the extension
 * object.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeGiftItemResponse")]
    public partial class RechargeGiftItemResponse : global::ProtoBuf.IExtensible
    {
        public RechargeGiftItemResponse() {}
        
        private ActivityResult? _result = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityResult result
        {
            // An unset result reads as ACTIVITY_SUCCESS rather than failing. Use resultSpecified
            // to tell an absent result from one actually sent.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            set
            {
                if (value == (_result == null)) _result = value ? result : (ActivityResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        
        private void Resetresult() => resultSpecified = false;
        
        private RoleBuy _role_buy = null;
        /// <summary>
        /// A null role_buy is left off the wire. On read it stays null unless field 2 is present.
        /// </summary>
        [global::System.ComponentModel.DefaultValue((string)null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleBuy role_buy
        {
            get { return _role_buy; }
            set { _role_buy = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }
    
}
