/*
 * Pairs a side and a current count, both optional 32-bit ints, with an optional 64-bit soul_pid in
 * a protobuf message. Nullable backing fields mark absence, and getters turn null into 0. The
 * Specified flags, and the ShouldSerialize and Reset methods built on them, make protobuf-net skip
 * any field that was never assigned.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushWarCrystal")]
    public class PushWarCrystal : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// side is a bare int with no range enforced, so any assigned value is sent, and an unset
        /// side reads as 0.
        /// </summary>
        private int? _side;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"side", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int side
        {
            get
            {
                return this._side ?? default(int);
            }

            set
            {
                this._side = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool sideSpecified
        {
            get
            {
                return this._side != null;
            }

            set
            {
                // Example: with _side null, sideSpecified = true stores 0, so side goes out as 0.
                // sideSpecified = false afterwards nulls it again.
                bool needsUpdate = value == (this._side == null);
                if (needsUpdate)
                    this._side = (value ? side : default(int?));
            }
        }
        private bool ShouldSerializeside() { return this.sideSpecified; }
        private void Resetside() { this.sideSpecified = false; }

        private int? _cur_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cur_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_num
        {
            get
            {
                // An unset count reads as 0, which only cur_numSpecified can tell apart from a
                // sent 0.
                return this._cur_num ?? default(int);
            }

            set
            {
                this._cur_num = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool cur_numSpecified
        {
            get
            {
                return this._cur_num != null;
            }

            set
            {
                bool needsUpdate = value == (this._cur_num == null);
                if (needsUpdate)
                    this._cur_num = (value ? cur_num : default(int?));
            }
        }
        private bool ShouldSerializecur_num() { return this.cur_numSpecified; }
        private void Resetcur_num() { this.cur_numSpecified = false; }

        /// <summary>
        /// Field 3 uses an int64 varint, so ids above int.MaxValue fit; a negative value costs ten
        /// bytes.
        /// </summary>
        private long? _soul_pid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Discovered by name via reflection; it shares the null test of soul_pidSpecified.
        /// </summary>
        private bool ShouldSerializesoul_pid() { return this.soul_pidSpecified; }
        private void Resetsoul_pid() { this.soul_pidSpecified = false; }

        /// <summary>
        /// Unknown fields read from the wire are parked here and written back on re-serialization.
        /// The object is made only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
