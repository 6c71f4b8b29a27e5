    /*
     * Carries the outcome of a buy request as an optional TowerResult, written by protobuf-net as
     * a varint under field 1. When the field is absent the getter still reports TOWER_SUCCESS.
     * Callers must check resultSpecified to tell a success that was sent from a field that is
     * missing.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"BuyTowerStoreResponse")]
        public class BuyTowerStoreResponse : IExtensible
        {
            /// <summary>
            /// Null means no result was set or received. The nullable type is what lets absence
            /// differ from an explicit value.
            /// </summary>
            private TowerResult? _result;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // A message that arrives without field 1 therefore reads as TOWER_SUCCESS, the
                // same as one that names success outright.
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
                    // Changes the field only when the requested presence differs from the current
                    // one. Turning it on stores TOWER_SUCCESS.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Unknown fields decoded into this message are held here, so they can be written
                // back out again.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
