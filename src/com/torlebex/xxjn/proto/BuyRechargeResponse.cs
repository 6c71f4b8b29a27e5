/*
 * Carries a single optional RechargeResult at tag 1, written as a varint of the enum value. An
 * unset result reads back as RECHARGE_SUCCESS, so a caller that must tell a missing result from a
 * success has to check resultSpecified. Fields with unknown tags are held in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyRechargeResponse")]
    public class BuyRechargeResponse : global::ProtoBuf.IExtensible {
        private RechargeResult? _result = default(RechargeResult?);
        private global::ProtoBuf.IExtension extensionObject;
        public BuyRechargeResponse() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RechargeResult result {
            get { return this._result ?? RechargeResult.RECHARGE_SUCCESS; }
            set { this._result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified {
            get { return this._result != null; }
            // Setting true on an unset result stores RECHARGE_SUCCESS explicitly, so it is then
            // written to the wire.
            set { if (value == (this._result == null)) this._result = value ? this.result : (RechargeResult?)null; }
        }
        private bool ShouldSerializeresult() { return this.resultSpecified; }
        private void Resetresult() { this.resultSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
