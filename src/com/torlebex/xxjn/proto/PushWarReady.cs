/*
 * Holds four repeated lists, two of WarSoul and two of WarPos, plus optional atk_crystal,
 * def_crystal and soul_speed values. The lists are created once and exposed without setters, so
 * deserialization appends into them and they are never null. The three scalars use nullable
 * backing fields with Specified flags and ShouldSerialize and Reset methods, so protobuf-net
 * writes only the scalars that were assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PushWarReady")]
    public class PushWarReady : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and initialised inline, so callers fill it with Add instead of replacing it.
        /// Merging a second message into the same instance appends its items after the existing
        /// ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarSoul> _def_souls = new global::System.Collections.Generic.List<WarSoul>();
        /// <summary>
        /// There is no Specified flag or ShouldSerialize method: an empty list writes nothing and
        /// reads back empty, so empty and absent are the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"def_souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarSoul> def_souls
        {
            get
            {
                return this._def_souls;
            }
        }

        private readonly global::System.Collections.Generic.List<WarSoul> _atk_souls = new global::System.Collections.Generic.List<WarSoul>();
        /// <summary>
        /// def_souls is field 1 and atk_souls field 2, while atk_pos is 3 and def_pos 4. The
        /// numbers, not declaration order or names, fix the wire layout, so they must not be
        /// swapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"atk_souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarSoul> atk_souls
        {
            get
            {
                return this._atk_souls;
            }
        }

        private readonly global::System.Collections.Generic.List<WarPos> _atk_pos = new global::System.Collections.Generic.List<WarPos>();
        [global::ProtoBuf.ProtoMember(3, Name = @"atk_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarPos> atk_pos
        {
            get
            {
                return this._atk_pos;
            }
        }

        /// <summary>
        /// Each element is written as its own length-delimited entry under field 4, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WarPos> _def_pos = new global::System.Collections.Generic.List<WarPos>();
        [global::ProtoBuf.ProtoMember(4, Name = @"def_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WarPos> def_pos
        {
            get
            {
                return this._def_pos;
            }
        }

        private int? _atk_crystal;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"atk_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int atk_crystal
        {
            get
            {
                // Unset reads as 0; check atk_crystalSpecified to tell it from a sent 0.
                return this._atk_crystal ?? default(int);
            }

            set
            {
                this._atk_crystal = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool atk_crystalSpecified
        {
            get
            {
                return this._atk_crystal != null;
            }

            set
            {
                // Example: with _atk_crystal null, atk_crystalSpecified = true makes needsUpdate
                // true and stores 0. With _atk_crystal = 5, passing true leaves 5 in place.
                bool needsUpdate = value == (this._atk_crystal == null);
                if (needsUpdate)
                    this._atk_crystal = (value ? atk_crystal : default(int?));
            }
        }
        private bool ShouldSerializeatk_crystal() { return this.atk_crystalSpecified; }
        private void Resetatk_crystal() { this.atk_crystalSpecified = false; }

        private int? _def_crystal;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"def_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int def_crystal
        {
            get
            {
                return this._def_crystal ?? default(int);
            }

            set
            {
                // Assigning any int, including 0, marks def_crystal as present.
                this._def_crystal = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool def_crystalSpecified
        {
            get
            {
                return this._def_crystal != null;
            }

            set
            {
                bool needsUpdate = value == (this._def_crystal == null);
                if (needsUpdate)
                    this._def_crystal = (value ? def_crystal : default(int?));
            }
        }
        private bool ShouldSerializedef_crystal() { return this.def_crystalSpecified; }
        private void Resetdef_crystal() { this.def_crystalSpecified = false; }

        private float? _soul_speed;
        /// <summary>
        /// soul_speed is sent as a fixed 4-byte float, and an unset value reads as 0f.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"soul_speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float soul_speed
        {
            get
            {
                return this._soul_speed ?? default(float);
            }

            set
            {
                this._soul_speed = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore,global::System.ComponentModel.Browsable(false)]
        public bool soul_speedSpecified
        {
            get
            {
                return this._soul_speed != null;
            }

            set
            {
                bool needsUpdate = value == (this._soul_speed == null);
                // Turning the flag on for an unset soul_speed stores 0f, and turning it off nulls
                // it.
                if (needsUpdate)
                    this._soul_speed = (value ? soul_speed : default(float?));
            }
        }
        private bool ShouldSerializesoul_speed() { return this.soul_speedSpecified; }
        private void Resetsoul_speed() { this.soul_speedSpecified = false; }

        /// <summary>
        /// Stores fields not declared above that arrive while reading, so re-serializing keeps
        /// them; it is created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
