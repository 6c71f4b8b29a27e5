    /*
     * Request message carrying one optional integer, eventId, under field 1. It is written only
     * when set and reads 0 when absent.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"RecTowerEventRequest")]
        public class RecTowerEventRequest : IExtensible
        {
            /// <summary>
            /// Null means no eventId was set or received. eventIdSpecified reports this.
            /// </summary>
            private int? _eventId;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int eventId
            {
                // An absent eventId and an eventId of 0 both read 0 here.
                get { return _eventId ?? default(int); }
                set { _eventId = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool eventIdSpecified
            {
                get { return _eventId != null; }
                set
                {
                    // Does nothing unless presence would change. Turning it on stores 0, and
                    // turning it off clears the field.
                    if (value == (_eventId == null)) _eventId = value ? eventId : (int?)null;
                }
            }
            private bool ShouldSerializeeventId() { return eventIdSpecified; }
            private void ReseteventId() { eventIdSpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Created on demand to hold unknown incoming fields.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
