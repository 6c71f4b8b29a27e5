/*
 * Names a soul by its 64-bit soul_pid and a target pos_idx in a protobuf request, with both fields
 * optional. Each sits in a nullable backing field whose null means absent. Getters return 0 for
 * null, and the Specified flags and the ShouldSerialize and Reset methods use that null to decide
 * whether protobuf-net writes the field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetSoulInPosRequest")]
    public class SetSoulInPosRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Assigning soul_pid, even 0L, makes it present; only soul_pidSpecified = false or
        /// Resetsoul_pid removes it.
        /// </summary>
        private long? _soul_pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soul_pid
        {
            get
            {
                return this._soul_pid ?? default(long);
            }

            set
            {
                this._soul_pid = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool soul_pidSpecified
        {
            get
            {
                return this._soul_pid != null;
            }

            set
            {
                bool needsUpdate = value == (this._soul_pid == null);
                if (needsUpdate)
                    this._soul_pid = (value ? soul_pid : default(long?));
            }
        }
        private bool ShouldSerializesoul_pid() { return this.soul_pidSpecified; }
        private void Resetsoul_pid() { this.soul_pidSpecified = false; }

        private int? _pos_idx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pos_idx
        {
            get
            {
                // An unset pos_idx reads as 0, the same as index 0, so pos_idxSpecified is the
                // only way to tell them apart.
                return this._pos_idx ?? default(int);
            }

            set
            {
                this._pos_idx = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool pos_idxSpecified
        {
            get
            {
                return this._pos_idx != null;
            }

            set
            {
                // Example: with pos_idx null, pos_idxSpecified = true stores 0, and the request
                // then carries index 0.
                bool needsUpdate = value == (this._pos_idx == null);
                if (needsUpdate)
                    this._pos_idx = (value ? pos_idx : default(int?));
            }
        }
        private bool ShouldSerializepos_idx() { return this.pos_idxSpecified; }
        private void Resetpos_idx() { this.pos_idxSpecified = false; }

        /// <summary>
        /// Unknown fields read from the wire land here; the object is lazily created when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
