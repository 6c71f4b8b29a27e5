/*
 * Defines a protobuf-net message with two optional integers, entry_id at tag 1 and payment_act_id
 * at tag 2, followed by five optional strings at tags 3 to 7: openid, openkey, pf, pfkey and
 * platform. Each value is kept in a nullable backing field, so an unset field is distinct from 0
 * or an empty string. The public getters still return those defaults when a field is unset. The
 * Specified properties and the private ShouldSerialize and Reset hooks decide which tags are
 * written. Unknown tags are preserved through the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QQRechargeRequest")]
    public class QQRechargeRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Setting entry_id to 0 marks it as set, so tag 1 is written with value 0. Leaving it
        /// unset writes nothing. Both cases read back as 0 unless entry_idSpecified is checked.
        /// </summary>
        private int? _entry_id = default(int?);
        private int? _payment_act_id = default(int?);
        private string _openid;
        private string _openkey;
        private string _pf;
        private string _pfkey;
        private string _platform;
        private global::ProtoBuf.IExtension extensionObject;
        public QQRechargeRequest() {}
        
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small non-negative values take one or
        /// two bytes, but any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int entry_id {
            get { return this._entry_id ?? default(int); }
            set { this._entry_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool entry_idSpecified {
            get { return this._entry_id != null; }
            // Flipping the flag on for an unset field fills it with 0. Flipping it off for a set
            // field nulls it. A request that matches the current state is ignored.
            set { if (value == (this._entry_id == null)) this._entry_id = value ? this.entry_id : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds these hooks by name through reflection. If a property is renamed
        /// without renaming its ShouldSerialize and Reset pair, the serializer no longer links them
        /// to it.
        /// </summary>
        private bool ShouldSerializeentry_id() { return this.entry_idSpecified; }
        private void Resetentry_id() { this.entry_idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payment_act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int payment_act_id {
            get { return this._payment_act_id ?? default(int); }
            set { this._payment_act_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool payment_act_idSpecified {
            get { return this._payment_act_id != null; }
            // Same gating as entry_id: payment_act_id is only written after a value is assigned or
            // the flag is set.
            set { if (value == (this._payment_act_id == null)) this._payment_act_id = value ? this.payment_act_id : (int?)null; }
        }
        private bool ShouldSerializepayment_act_id() { return this.payment_act_idSpecified; }
        private void Resetpayment_act_id() { this.payment_act_idSpecified = false; }
        
        /// <summary>
        /// The strings from here on use the same presence rule. Null means not set and not written,
        /// while an empty string is set and is written as a zero-length value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openid {
            get { return this._openid ?? ""; }
            set { this._openid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool openidSpecified {
            get { return this._openid != null; }
            set { if (value == (this._openid == null)) this._openid = value ? this.openid : (string)null; }
        }
        private bool ShouldSerializeopenid() { return this.openidSpecified; }
        private void Resetopenid() { this.openidSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openkey {
            get { return this._openkey ?? ""; }
            set { this._openkey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool openkeySpecified {
            get { return this._openkey != null; }
            set { if (value == (this._openkey == null)) this._openkey = value ? this.openkey : (string)null; }
        }
        private bool ShouldSerializeopenkey() { return this.openkeySpecified; }
        private void Resetopenkey() { this.openkeySpecified = false; }
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pf {
            get { return this._pf ?? ""; }
            set { this._pf = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool pfSpecified {
            get { return this._pf != null; }
            set { if (value == (this._pf == null)) this._pf = value ? this.pf : (string)null; }
        }
        private bool ShouldSerializepf() { return this.pfSpecified; }
        private void Resetpf() { this.pfSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pfkey {
            get { return this._pfkey ?? ""; }
            set { this._pfkey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool pfkeySpecified {
            get { return this._pfkey != null; }
            set { if (value == (this._pfkey == null)) this._pfkey = value ? this.pfkey : (string)null; }
        }
        private bool ShouldSerializepfkey() { return this.pfkeySpecified; }
        private void Resetpfkey() { this.pfkeySpecified = false; }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string platform {
            get { return this._platform ?? ""; }
            set { this._platform = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool platformSpecified {
            get { return this._platform != null; }
            set { if (value == (this._platform == null)) this._platform = value ? this.platform : (string)null; }
        }
        private bool ShouldSerializeplatform() { return this.platformSpecified; }
        private void Resetplatform() { this.platformSpecified = false; }
        
        /// <summary>
        /// Returns the lazily created extension store. With createIfMissing false, it can return
        /// null when no unknown tags were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
