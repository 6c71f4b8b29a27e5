/*
 * Defines a protobuf-net request message carrying one optional integer, event_id, as field 1. It
 * uses a nullable backing field, so an unset id reads as 0 but is left out when written, while an
 * explicitly assigned 0 is sent.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;
using com.torlebex.xxjn.proto;

namespace com.torlebex.xxjn.proto
{
    [global::ProtoBuf.ProtoContract(Name=@"GetEventMainRequest")]
    [global::System.Serializable]
    public class GetEventMainRequest : global::ProtoBuf.IExtensible
    {
        public GetEventMainRequest() {}
        
        private int? _event_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_id
        {
            get { return _event_id ?? default(int); }
            set { _event_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool event_idSpecified
        {
            get { return _event_id != null; }
            // This changes the field only when the requested presence differs. Setting true on an
            // absent id stores 0, and setting false nulls it.
            set { if (value == (_event_id == null)) _event_id = value ? this.event_id : (int?)null; }
        }
        private bool ShouldSerializeevent_id() { return event_idSpecified; }
        private void Resetevent_id() { event_idSpecified = false; }

        /// <summary>
        /// This keeps field data not claimed by event_id, and is created lazily through
        /// GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
