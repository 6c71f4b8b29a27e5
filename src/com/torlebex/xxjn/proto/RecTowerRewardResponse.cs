    /*
     * Reply message carrying an optional TowerResult and an optional nested CommonReward. The
     * result uses a nullable field with a TOWER_SUCCESS fallback and a Specified flag. The reward
     * is present only when not null, and a non-null reward is written as a length-delimited
     * sub-message under field 2.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"RecTowerRewardResponse")]
        public class RecTowerRewardResponse : IExtensible
        {
            /// <summary>
            /// Null records that field 1 was neither set nor received.
            /// </summary>
            private TowerResult? _result;

            /// <summary>
            /// Null is the absent state. No separate flag exists for this field.
            /// </summary>
            private CommonReward _reward = null;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // A missing result and an explicit success cannot be told apart here, only through
                // resultSpecified.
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
                    // For example, if result holds some failure value and the flag is set false,
                    // the field becomes null and the getter reads TOWER_SUCCESS again.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public CommonReward reward
            {
                // May return null, and callers must check before using the reward.
                get { return _reward; }
                set { _reward = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Unknown fields are kept here, and the store is created only when createIfMissing
                // is true.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
