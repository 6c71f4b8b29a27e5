    /*
     * Reply message for a store query, carrying an optional result, two optional integers
     * (leftSeconds and refreshNum) and a repeated StoreItem list. Each scalar keeps a nullable
     * backing field. Its getter falls back to a default (TOWER_SUCCESS or 0), its Specified flag
     * reports presence, and its ShouldSerialize method keeps an unset value off the wire. The item
     * list is never null and is only filled in place. Fields it does not declare survive a
     * decode-encode round trip through the extension object.
     */
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"GetTowerStoreResponse")]
        public class GetTowerStoreResponse : IExtensible
        {
            /// <summary>
            /// These three nullables are the only state that records which scalar fields were
            /// present.
            /// </summary>
            private TowerResult? _result;
            private int? _leftSeconds;
            private int? _refreshNum;

            private IExtension extensionObject;

            /// <summary>
            /// Created here and never replaced, so callers and the deserializer always share this
            /// one list.
            /// </summary>
            private readonly List<StoreItem> _item = new List<StoreItem>();
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // Missing result reads as success, so check resultSpecified before trusting it.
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
                    // Turning presence on stores the getter's default, and turning it off nulls
                    // the field. Asking for the current state does nothing.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            /// <summary>
            /// Written as varint field 3. A negative value is encoded in ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int leftSeconds
            {
                // An absent leftSeconds reads 0, the same as a zero that was sent.
                // leftSecondsSpecified is what separates the two.
                get { return _leftSeconds ?? default(int); }
                set { _leftSeconds = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool leftSecondsSpecified
            {
                get { return _leftSeconds != null; }
                set
                {
                    // For example, if leftSeconds is absent, setting the flag true makes it
                    // present with value 0, and setting it false afterwards makes it absent again.
                    if (value == (_leftSeconds == null)) _leftSeconds = value ? leftSeconds : (int?)null;
                }
            }
            private bool ShouldSerializeleftSeconds() { return leftSecondsSpecified; }
            private void ResetleftSeconds() { leftSecondsSpecified = false; }

            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int refreshNum
            {
                get { return _refreshNum ?? default(int); }
                set { _refreshNum = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool refreshNumSpecified
            {
                get { return _refreshNum != null; }
                set
                {
                    // Same rule as the other flags: it acts only when presence would actually
                    // change.
                    if (value == (_refreshNum == null)) _refreshNum = value ? refreshNum : (int?)null;
                }
            }
            /// <summary>
            /// protobuf-net calls this by name, and it skips field 4 while refreshNum is null.
            /// </summary>
            private bool ShouldSerializerefreshNum() { return refreshNumSpecified; }
            private void ResetrefreshNum() { refreshNumSpecified = false; }

            /// <summary>
            /// Repeated field 5, with one length-delimited StoreItem per entry. An empty list
            /// contributes no bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<StoreItem> item
            {
                get { return _item; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Returns the stored extension, creating it first only when createIfMissing is
                // true.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
