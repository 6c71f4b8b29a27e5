/*
 * Defines the protobuf-net sub-message carried in the vipfirst list of GetVIPFirstResponse: an
 * optional integer id at tag 1 and an optional bool is_First at tag 2. A nullable field tracks
 * whether each value is present, and the getters return 0 and false when unset.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VIPFirstUnit")]
    public class VIPFirstUnit : global::ProtoBuf.IExtensible {
        private int? _id = default(int?);
        /// <summary>
        /// A missing is_First reads as false, the same as an explicit false. Only is_FirstSpecified
        /// separates the two.
        /// </summary>
        private bool? _is_First = default(bool?);
        private global::ProtoBuf.IExtension extensionObject;
        public VIPFirstUnit() {}
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id {
            get { return this._id ?? default(int); }
            set { this._id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool idSpecified {
            get { return this._id != null; }
            set { if (value == (this._id == null)) this._id = value ? this.id : (int?)null; }
        }
        private bool ShouldSerializeid() { return this.idSpecified; }
        private void Resetid() { this.idSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_First", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_First {
            // Under DataFormat.Default, a bool is written as a varint of 0 or 1.
            get { return this._is_First ?? default(bool); }
            set { this._is_First = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute, global::System.ComponentModel.Browsable(false)]
        public bool is_FirstSpecified {
            get { return this._is_First != null; }
            // Setting the flag true on an unset field stores false explicitly, so tag 2 is then
            // written.
            set { if (value == (this._is_First == null)) this._is_First = value ? this.is_First : (bool?)null; }
        }
        private bool ShouldSerializeis_First() { return this.is_FirstSpecified; }
        private void Resetis_First() { this.is_FirstSpecified = false; }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
