/*
 * Defines a protobuf-net message holding two optional strings: account_id at tag 1 and sign at tag
 * 2. Each is stored as a nullable string so that presence is known. The getters return an empty
 * string when a field is unset, while the Specified properties report whether it will be written.
 * Unrecognised tags go to the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUcSignResponse")]
    public class GetUcSignResponse : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Stays null after deserialising if the sender omitted tag 1.
        /// </summary>
        private string _account_id;
        private string _sign;
        private global::ProtoBuf.IExtension extensionObject;
        public GetUcSignResponse() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string account_id {
            get { return this._account_id ?? ""; }
            set { this._account_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool account_idSpecified {
            get { return this._account_id != null; }
            set { if (value == (this._account_id == null)) this._account_id = value ? this.account_id : (string)null; }
        }
        private bool ShouldSerializeaccount_id() { return this.account_idSpecified; }
        private void Resetaccount_id() { this.account_idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sign {
            // A response with no sign tag and one with an empty sign both read as an empty string
            // here. After deserialisation, only signSpecified tells them apart.
            get { return this._sign ?? ""; }
            set { this._sign = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool signSpecified {
            get { return this._sign != null; }
            set { if (value == (this._sign == null)) this._sign = value ? this.sign : (string)null; }
        }
        private bool ShouldSerializesign() { return this.signSpecified; }
        private void Resetsign() { this.signSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
