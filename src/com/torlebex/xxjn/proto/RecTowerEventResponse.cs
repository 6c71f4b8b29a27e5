    /*
     * Reply message for an event claim, holding an optional TowerResult and an optional
     * CommonReward. The result reads TOWER_SUCCESS when absent. The reward is a plain reference,
     * where null means not present, so it has no Specified flag. Unknown fields go to the
     * extension object.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"RecTowerEventResponse")]
        public class RecTowerEventResponse : IExtensible
        {
            private TowerResult? _result;

            /// <summary>
            /// Null until set or decoded. While it stays null, field 2 is not written.
            /// </summary>
            private CommonReward _reward = null;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // Reads success when field 1 never arrived, whatever the reward holds.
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
                    // Presence changes only when asked for something different. Switching it on
                    // stores TOWER_SUCCESS.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            /// <summary>
            /// Field 2 is a nested, length-delimited CommonReward. Callers must handle null, since
            /// a reply may carry a result and no reward.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public CommonReward reward
            {
                get { return _reward; }
                set { _reward = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Holds unknown fields, created on first request.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
