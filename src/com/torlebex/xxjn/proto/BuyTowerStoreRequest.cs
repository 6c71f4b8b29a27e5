    /*
     * Wraps one optional integer, pos, as a protobuf-net message and remembers whether pos was set
     * at all. An unset pos stays off the wire instead of being sent as 0. Any fields it receives
     * that it does not declare are kept in the extension object.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"BuyTowerStoreRequest")]
        public class BuyTowerStoreRequest : IExtensible
        {
            /// <summary>
            /// Null means pos was never set or received. The public getter then reads 0, and
            /// posSpecified is the only way to tell that apart from a real 0.
            /// </summary>
            private int? _pos;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pos
            {
                get { return _pos ?? default(int); }
                set { _pos = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool posSpecified
            {
                get { return _pos != null; }
                set
                {
                    // The setter acts only when the flag would change. Setting true on an absent
                    // field stores the getter's 0, and setting false clears the field to null.
                    // Setting true on a field that already holds 5 leaves the 5 in place.
                    if (value == (_pos == null)) _pos = value ? pos : (int?)null;
                }
            }
            /// <summary>
            /// protobuf-net finds ShouldSerialize and Reset methods by name, and writes field 1
            /// only while pos holds a value.
            /// </summary>
            private bool ShouldSerializepos() { return posSpecified; }
            private void Resetpos() { posSpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Creates the extension store on first use when createIfMissing is true, and
                // writes it back so later calls reuse it.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
