    /*
     * Reply message that reports the result of a difficulty change together with two optional
     * integers, difficulty and canCodifyDifficulty, under fields 1 to 3. Every field follows the
     * same presence pattern. A nullable backing field stores the value, the getter substitutes
     * TOWER_SUCCESS or 0 when it is null, and the Specified and ShouldSerialize members expose and
     * act on that null. Unknown fields are carried in the extension object.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"ModifyDifficultyResponse")]
        public class ModifyDifficultyResponse : IExtensible
        {
            /// <summary>
            /// A null here means no result was set or received. It is not a failure.
            /// </summary>
            private TowerResult? _result;
            private int? _difficulty;
            /// <summary>
            /// Stored as an int and read back as 0 when absent. The code does not limit its range.
            /// </summary>
            private int? _canCodifyDifficulty;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // An absent result and an explicit TOWER_SUCCESS read the same through this
                // getter.
                get { return _result ?? TowerResult.TOWER_SUCCESS; }
                set { _result = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool resultSpecified
            {
                get { return _result != null; }
                set
                {
                    // If result is absent, setting the flag true stores TOWER_SUCCESS. If result
                    // holds a value, setting it false discards that value.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int difficulty
            {
                // Absent difficulty reads 0, so a caller that needs to tell 0 from absent should
                // check difficultySpecified.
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
                    // Applies only a change of presence. Setting true on an absent field records
                    // 0.
                    if (value == (_difficulty == null)) _difficulty = value ? difficulty : (int?)null;
                }
            }
            private bool ShouldSerializedifficulty() { return difficultySpecified; }
            private void Resetdifficulty() { difficultySpecified = false; }

            /// <summary>
            /// Varint field 3. Negative values take ten bytes on the wire under TwosComplement.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"canCodifyDifficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int canCodifyDifficulty
            {
                get { return _canCodifyDifficulty ?? default(int); }
                set { _canCodifyDifficulty = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool canCodifyDifficultySpecified
            {
                get { return _canCodifyDifficulty != null; }
                set
                {
                    // For example, with the field holding 1, setting the flag false clears it to
                    // null, and the getter then reads 0.
                    if (value == (_canCodifyDifficulty == null)) _canCodifyDifficulty = value ? canCodifyDifficulty : (int?)null;
                }
            }
            /// <summary>
            /// protobuf-net consults this by name and writes field 3 only when a value is stored.
            /// </summary>
            private bool ShouldSerializecanCodifyDifficulty() { return canCodifyDifficultySpecified; }
            private void ResetcanCodifyDifficulty() { canCodifyDifficultySpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Keeps fields not declared in this contract, so they can be round-tripped.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
