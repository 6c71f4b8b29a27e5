/*
 * Describes one action as a protobuf message: a 64-bit soul_pid, an int action code, an x position
 * as a float, and up to six string arguments carried as fields 4 to 9. Every member keeps null in
 * its backing field to mean absent. Getters substitute 0, 0f or an empty string, and the Specified
 * properties plus the reflection-discovered ShouldSerialize and Reset methods test or clear that
 * null. protobuf-net therefore writes only the fields that were assigned, and fields it does not
 * recognise are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushSoulAction")]
    public class PushSoulAction : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Encoded as an int64 varint, so a negative soul_pid costs ten bytes and values below 128
        /// cost one.
        /// </summary>
        private long? _soul_pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soul_pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long soul_pid
        {
            get
            {
                // Unset reads as 0L, so 0 cannot be told from absent without soul_pidSpecified.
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
                // Example: with _soul_pid null and the flag set to true, needsUpdate = (true ==
                // true), so the getter's 0 is stored and the field is sent as 0. Setting true
                // again later finds needsUpdate false and keeps the value.
                bool needsUpdate = value == (this._soul_pid == null);
                if (needsUpdate)
                    this._soul_pid = (value ? soul_pid : default(long?));
            }
        }
        /// <summary>
        /// Serializers find this by its name through reflection; it returns the same null test as
        /// soul_pidSpecified.
        /// </summary>
        private bool ShouldSerializesoul_pid() { return this.soul_pidSpecified; }
        private void Resetsoul_pid() { this.soul_pidSpecified = false; }

        /// <summary>
        /// The action code is a plain int with no enum check, so any value is stored and sent as
        /// given.
        /// </summary>
        private int? _action;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int action
        {
            get
            {
                return this._action ?? default(int);
            }

            set
            {
                this._action = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool actionSpecified
        {
            get
            {
                return this._action != null;
            }

            set
            {
                // Passing false nulls _action only when it was set, and passing true fills it only
                // when it was null.
                bool needsUpdate = value == (this._action == null);
                if (needsUpdate)
                    this._action = (value ? action : default(int?));
            }
        }
        private bool ShouldSerializeaction() { return this.actionSpecified; }
        private void Resetaction() { this.actionSpecified = false; }

        /// <summary>
        /// FixedSize makes pos_x a 4-byte float on the wire whatever its value, unlike the varint
        /// integers above.
        /// </summary>
        private float? _pos_x;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float pos_x
        {
            get
            {
                // Unset reads as 0f; a stored NaN still counts as specified because only null
                // means absent.
                return this._pos_x ?? default(float);
            }

            set
            {
                this._pos_x = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool pos_xSpecified
        {
            get
            {
                return this._pos_x != null;
            }

            set
            {
                bool needsUpdate = value == (this._pos_x == null);
                // Turning the flag on for an unset pos_x stores 0f.
                if (needsUpdate)
                    this._pos_x = (value ? pos_x : default(float?));
            }
        }
        private bool ShouldSerializepos_x() { return this.pos_xSpecified; }
        private void Resetpos_x() { this.pos_xSpecified = false; }

        /// <summary>
        /// Unlike the numeric fields, a string backing field can be nulled by the public setter:
        /// assigning null to arg_0 clears it just as arg_0Specified = false would.
        /// </summary>
        private string _arg_0;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"arg_0", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_0
        {
            get
            {
                // Absent and empty both read as "" here, so only arg_0Specified shows whether an
                // empty string was actually sent.
                return this._arg_0 ?? "";
            }

            set
            {
                this._arg_0 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_0Specified
        {
            get
            {
                return this._arg_0 != null;
            }

            set
            {
                // If arg_0 is null, setting the flag true stores the getter's "", and the field
                // goes out as a zero-length string instead of being omitted.
                bool needsUpdate = value == (this._arg_0 == null);
                if (needsUpdate)
                    this._arg_0 = (value ? arg_0 : default(string));
            }
        }
        private bool ShouldSerializearg_0() { return this.arg_0Specified; }
        private void Resetarg_0() { this.arg_0Specified = false; }

        private string _arg_1;
        /// <summary>
        /// Fields 5 to 9 repeat arg_0's rules: null is absent, reads give "", and assigning null
        /// clears the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"arg_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_1
        {
            get
            {
                return this._arg_1 ?? "";
            }

            set
            {
                this._arg_1 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_1Specified
        {
            get
            {
                return this._arg_1 != null;
            }

            set
            {
                bool needsUpdate = value == (this._arg_1 == null);
                if (needsUpdate)
                    this._arg_1 = (value ? arg_1 : default(string));
            }
        }
        private bool ShouldSerializearg_1() { return this.arg_1Specified; }
        private void Resetarg_1() { this.arg_1Specified = false; }

        private string _arg_2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"arg_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_2
        {
            get
            {
                return this._arg_2 ?? "";
            }

            set
            {
                this._arg_2 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_2Specified
        {
            get
            {
                return this._arg_2 != null;
            }

            set
            {
                // Each argument keeps its own field number, so leaving arg_2 unset while setting
                // arg_3 sends field 7 with no field 6.
                bool needsUpdate = value == (this._arg_2 == null);
                if (needsUpdate)
                    this._arg_2 = (value ? arg_2 : default(string));
            }
        }
        private bool ShouldSerializearg_2() { return this.arg_2Specified; }
        private void Resetarg_2() { this.arg_2Specified = false; }

        private string _arg_3;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"arg_3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_3
        {
            get
            {
                return this._arg_3 ?? "";
            }

            set
            {
                this._arg_3 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_3Specified
        {
            get
            {
                return this._arg_3 != null;
            }

            set
            {
                bool needsUpdate = value == (this._arg_3 == null);
                if (needsUpdate)
                    this._arg_3 = (value ? arg_3 : default(string));
            }
        }
        private bool ShouldSerializearg_3() { return this.arg_3Specified; }
        private void Resetarg_3() { this.arg_3Specified = false; }

        private string _arg_4;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"arg_4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_4
        {
            get
            {
                return this._arg_4 ?? "";
            }

            set
            {
                this._arg_4 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_4Specified
        {
            get
            {
                return this._arg_4 != null;
            }

            set
            {
                bool needsUpdate = value == (this._arg_4 == null);
                if (needsUpdate)
                    this._arg_4 = (value ? arg_4 : default(string));
            }
        }
        private bool ShouldSerializearg_4() { return this.arg_4Specified; }
        private void Resetarg_4() { this.arg_4Specified = false; }

        private string _arg_5;
        /// <summary>
        /// arg_5 is field 9, the highest number in this message, and fields 1 to 9 all fit in a
        /// single-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"arg_5", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string arg_5
        {
            get
            {
                return this._arg_5 ?? "";
            }

            set
            {
                this._arg_5 = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool arg_5Specified
        {
            get
            {
                return this._arg_5 != null;
            }

            set
            {
                bool needsUpdate = value == (this._arg_5 == null);
                if (needsUpdate)
                    this._arg_5 = (value ? arg_5 : default(string));
            }
        }
        private bool ShouldSerializearg_5() { return this.arg_5Specified; }
        private void Resetarg_5() { this.arg_5Specified = false; }

        /// <summary>
        /// Receives any fields outside 1 to 9 found while reading, so they are written back out on
        /// re-serialization; it is allocated only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
