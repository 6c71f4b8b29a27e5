/*
 * Defines a protobuf-net message of seven optional text fields at tags 1 to 7: role_id, role_name,
 * grade, callback_info, amount, server_id and notify_url. Every field follows one pattern. A
 * nullable string records whether the value was set, and the getter turns null into an empty
 * string. The Specified property, together with the ShouldSerialize and Reset hooks, lets the
 * serializer write only the fields that were set. Values such as grade and amount are plain
 * strings here, so this type does no numeric parsing or range checking. Unknown tags survive a
 * read and write through the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUcSignRequest")]
    public class GetUcSignRequest : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Each string field below is null until assigned. Assigning an empty string counts as set,
        /// so it is written as a zero-length value, whereas null writes nothing. Assigning null
        /// through a setter clears the field again.
        /// </summary>
        private string _role_id;
        private string _role_name;
        private string _grade;
        private string _callback_info;
        private string _amount;
        private string _server_id;
        private string _notify_url;
        private global::ProtoBuf.IExtension extensionObject;
        public GetUcSignRequest() {}
        
        /// <summary>
        /// Fields are identified on the wire by tag number, not by name. Renaming a property does
        /// not affect the encoding, but changing a tag number breaks compatibility with the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string role_id {
            get { return this._role_id ?? ""; }
            set { this._role_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool role_idSpecified {
            get { return this._role_id != null; }
            // Setting true on an unset field stores an empty string, which is then serialised.
            // Setting false drops the value. Setting the flag to its current state changes
            // nothing.
            set { if (value == (this._role_id == null)) this._role_id = value ? this.role_id : (string)null; }
        }
        /// <summary>
        /// ShouldSerialize and Reset follow the naming pattern that protobuf-net and
        /// System.ComponentModel look for by reflection, which is why they can stay private. Reset
        /// simply clears the field.
        /// </summary>
        private bool ShouldSerializerole_id() { return this.role_idSpecified; }
        private void Resetrole_id() { this.role_idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string role_name {
            get { return this._role_name ?? ""; }
            set { this._role_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool role_nameSpecified {
            get { return this._role_name != null; }
            set { if (value == (this._role_name == null)) this._role_name = value ? this.role_name : (string)null; }
        }
        private bool ShouldSerializerole_name() { return this.role_nameSpecified; }
        private void Resetrole_name() { this.role_nameSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string grade {
            get { return this._grade ?? ""; }
            set { this._grade = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool gradeSpecified {
            get { return this._grade != null; }
            set { if (value == (this._grade == null)) this._grade = value ? this.grade : (string)null; }
        }
        private bool ShouldSerializegrade() { return this.gradeSpecified; }
        private void Resetgrade() { this.gradeSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string callback_info {
            get { return this._callback_info ?? ""; }
            set { this._callback_info = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool callback_infoSpecified {
            get { return this._callback_info != null; }
            set { if (value == (this._callback_info == null)) this._callback_info = value ? this.callback_info : (string)null; }
        }
        private bool ShouldSerializecallback_info() { return this.callback_infoSpecified; }
        private void Resetcallback_info() { this.callback_infoSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string amount {
            // When amount was never set, the getter returns an empty string, not "0".
            get { return this._amount ?? ""; }
            set { this._amount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool amountSpecified {
            get { return this._amount != null; }
            set { if (value == (this._amount == null)) this._amount = value ? this.amount : (string)null; }
        }
        private bool ShouldSerializeamount() { return this.amountSpecified; }
        private void Resetamount() { this.amountSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_id {
            get { return this._server_id ?? ""; }
            set { this._server_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified {
            get { return this._server_id != null; }
            set { if (value == (this._server_id == null)) this._server_id = value ? this.server_id : (string)null; }
        }
        private bool ShouldSerializeserver_id() { return this.server_idSpecified; }
        private void Resetserver_id() { this.server_idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notify_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notify_url {
            get { return this._notify_url ?? ""; }
            set { this._notify_url = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool notify_urlSpecified {
            get { return this._notify_url != null; }
            set { if (value == (this._notify_url == null)) this._notify_url = value ? this.notify_url : (string)null; }
        }
        private bool ShouldSerializenotify_url() { return this.notify_urlSpecified; }
        private void Resetnotify_url() { this.notify_urlSpecified = false; }
        
        /// <summary>
        /// Passes the extension slot by ref so the protobuf-net helper can create it lazily when
        /// createIfMissing is true and store it back in this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
