/*
 * Defines a protobuf-net message with three optional fields: an integer id at tag 1, a text
 * orderId at tag 2 and an integer payment_act_id at tag 3. Each value is kept in a nullable
 * backing field, so an unset field can be told apart from one set to its default. The public
 * getters hide this by returning 0 or an empty string. The matching Specified property and
 * ShouldSerialize hook report, and control, whether each tag is written. Unknown tags read from
 * the wire are kept in the extension object and written back out.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyRechargeRequest")]
    public class BuyRechargeRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means tag 1 was never set or read. Assigning id, even 0, makes the field non-null,
        /// so it is then serialised.
        /// </summary>
        private int? _id = default(int?);
        private string _orderId;
        private int? _payment_act_id = default(int?);
        private global::ProtoBuf.IExtension extensionObject;
        public BuyRechargeRequest() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get { return this._id ?? default(int); }
            set { this._id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool idSpecified {
            get { return this._id != null; }
            // This only acts when the flag would change. Setting true on an unset field stores the
            // current getter value, 0. Setting false on a set field clears it back to null. Any
            // other call leaves the field alone.
            set { if (value == (this._id == null)) this._id = value ? this.id : (int?)null; }
        }
        private bool ShouldSerializeid() { return this.idSpecified; }
        private void Resetid() { this.idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderId {
            get { return this._orderId ?? ""; }
            set { this._orderId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool orderIdSpecified {
            get { return this._orderId != null; }
            set { if (value == (this._orderId == null)) this._orderId = value ? this.orderId : (string)null; }
        }
        private bool ShouldSerializeorderId() { return this.orderIdSpecified; }
        private void ResetorderId() { this.orderIdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"payment_act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int payment_act_id {
            get { return this._payment_act_id ?? default(int); }
            set { this._payment_act_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool payment_act_idSpecified {
            get { return this._payment_act_id != null; }
            set { if (value == (this._payment_act_id == null)) this._payment_act_id = value ? this.payment_act_id : (int?)null; }
        }
        private bool ShouldSerializepayment_act_id() { return this.payment_act_idSpecified; }
        private void Resetpayment_act_id() { this.payment_act_idSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
