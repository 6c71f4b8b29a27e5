    /*
     * Request message with one optional integer, difficulty, under field 1. It is encoded as a
     * varint only when set and read back as 0 when absent.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"ResetTowerRequest")]
        public class ResetTowerRequest : IExtensible
        {
            /// <summary>
            /// Null marks difficulty as absent. ShouldSerializedifficulty uses this to leave field
            /// 1 out of the encoding.
            /// </summary>
            private int? _difficulty;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int difficulty
            {
                // A difficulty of 0 that was sent reads the same as one that was never sent. Check
                // difficultySpecified to tell them apart.
                get { return _difficulty ?? default(int); }
                set { _difficulty = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool difficultySpecified
            {
                get { return _difficulty != null; }
                set
                {
                    // Applies a change of presence only. Setting true on an absent field stores 0,
                    // and setting false discards the value.
                    if (value == (_difficulty == null)) _difficulty = value ? difficulty : (int?)null;
                }
            }
            private bool ShouldSerializedifficulty() { return difficultySpecified; }
            private void Resetdifficulty() { difficultySpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Creates the extension store lazily and assigns it back to the field.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
