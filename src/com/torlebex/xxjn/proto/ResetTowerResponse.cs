    /*
     * Reply message with one optional TowerResult under field 1. When the field is absent it reads
     * TOWER_SUCCESS, so presence must be checked through resultSpecified.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"ResetTowerResponse")]
        public class ResetTowerResponse : IExtensible
        {
            /// <summary>
            /// Null here means no result was set or decoded.
            /// </summary>
            private TowerResult? _result;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // A reply decoded from zero bytes still reports TOWER_SUCCESS through this getter.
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
                    // Only a real change of presence takes effect. Switching it on stores
                    // TOWER_SUCCESS, and switching it off clears the field.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Keeps undeclared incoming fields, creating the store only when createIfMissing
                // is true.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
