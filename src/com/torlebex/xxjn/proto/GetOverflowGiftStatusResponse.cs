/*
 * Protobuf message with one optional int, entry_id, as field 1. A nullable backing field separates
 * "unset" from an explicit zero. protobuf-net uses the Specified and ShouldSerialize members to
 * skip the field when unset.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace com.torlebex.xxjn.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"GetOverflowGiftStatusResponse")]
    [global::System.Serializable]
    public class GetOverflowGiftStatusResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::System.Nullable<int> _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int entry_id
        {
            // Unset reads as 0, so callers must check entry_idSpecified to tell it from a real
            // zero.
            get => _entry_id ?? default(int);
            set => _entry_id = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entry_idSpecified
        {
            get => _entry_id != null;
            set
            {
                // Only a change of state acts: true pins the current value (0 if unset), false
                // discards it.
                if (value == (_entry_id == null)) _entry_id = value ? entry_id : (int?)null;
            }
        }
        /// <summary>
        /// Setting entry_id = 0 still marks the field set, so it is written.
        /// </summary>
        private bool ShouldSerializeentry_id() => entry_idSpecified;
        private void Resetentry_id() => entry_idSpecified = false;
    }
}
