/*
 * Carries two counts and an end_time, all optional 32-bit integers. Each is stored as a nullable
 * int whose null marks it absent. Getters hide that by returning 0, while the Specified properties
 * and the ShouldSerialize and Reset methods read or clear the null, which decides whether
 * protobuf-net emits the field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushAllClientLoaded")]
    public class PushAllClientLoaded : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reading cur_ready_role_num cannot tell unset from a sent 0; check
        /// cur_ready_role_numSpecified instead.
        /// </summary>
        private int? _cur_ready_role_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cur_ready_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_ready_role_num
        {
            get
            {
                return this._cur_ready_role_num ?? default(int);
            }

            set
            {
                this._cur_ready_role_num = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool cur_ready_role_numSpecified
        {
            get
            {
                return this._cur_ready_role_num != null;
            }

            set
            {
                // Example: with the field null, passing true gives needsUpdate = (true == true),
                // stores 0 and marks it sent. Passing false on a null field changes nothing.
                bool needsUpdate = value == (this._cur_ready_role_num == null);
                if (needsUpdate)
                    this._cur_ready_role_num = (value ? cur_ready_role_num : default(int?));
            }
        }
        private bool ShouldSerializecur_ready_role_num() { return this.cur_ready_role_numSpecified; }
        /// <summary>
        /// Clearing goes through the flag, which nulls the backing field so the field is dropped on
        /// the next write.
        /// </summary>
        private void Resetcur_ready_role_num() { this.cur_ready_role_numSpecified = false; }

        private int? _max_role_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_role_num
        {
            get
            {
                return this._max_role_num ?? default(int);
            }

            set
            {
                this._max_role_num = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool max_role_numSpecified
        {
            get
            {
                return this._max_role_num != null;
            }

            set
            {
                bool needsUpdate = value == (this._max_role_num == null);
                if (needsUpdate)
                    this._max_role_num = (value ? max_role_num : default(int?));
            }
        }
        private bool ShouldSerializemax_role_num() { return this.max_role_numSpecified; }
        private void Resetmax_role_num() { this.max_role_numSpecified = false; }

        /// <summary>
        /// TwosComplement encodes this as a plain varint, so a negative end_time takes ten bytes on
        /// the wire while values below 128 take one.
        /// </summary>
        private int? _end_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int end_time
        {
            get
            {
                return this._end_time ?? default(int);
            }

            set
            {
                this._end_time = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get
            {
                return this._end_time != null;
            }

            set
            {
                bool needsUpdate = value == (this._end_time == null);
                // Turning the flag off is how end_time gets unset, since the int setter always
                // stores a value.
                if (needsUpdate)
                    this._end_time = (value ? end_time : default(int?));
            }
        }
        private bool ShouldSerializeend_time() { return this.end_timeSpecified; }
        private void Resetend_time() { this.end_timeSpecified = false; }

        /// <summary>
        /// Keeps unrecognised incoming fields for round-tripping; Extensible.GetExtensionObject
        /// creates it on demand only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
