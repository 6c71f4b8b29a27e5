/*
 * Defines a protobuf-net message with a single optional text field, data, at tag 1, plus an
 * extension object for tags it does not know.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IosRechargeRequest")]
    public class IosRechargeRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means unset. The data getter then returns an empty string, and only dataSpecified
        /// shows whether tag 1 will be written.
        /// </summary>
        private string _data;
        private global::ProtoBuf.IExtension extensionObject;
        public IosRechargeRequest() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string data {
            get { return this._data ?? ""; }
            set { this._data = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool dataSpecified {
            get { return this._data != null; }
            // Setting dataSpecified true on an unset field stores an empty string, which is then
            // serialised as a zero-length value.
            set { if (value == (this._data == null)) this._data = value ? this.data : (string)null; }
        }
        private bool ShouldSerializedata() { return this.dataSpecified; }
        private void Resetdata() { this.dataSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
