    /*
     * Reply message that pairs an optional TowerResult with a repeated list of CheerFriendInfoUnit
     * entries. The result uses the nullable-presence pattern and reads TOWER_SUCCESS when absent.
     * The list is created once and only filled in place, so it is never null, and an empty list
     * writes nothing to the stream.
     */
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"GetCheerListResponse")]
        public class GetCheerListResponse : IExtensible
        {
            private TowerResult? _result;

            private IExtension extensionObject;

            /// <summary>
            /// Readonly with no setter, so protobuf-net adds decoded entries to this same instance.
            /// Merging a second stream into one object appends to the entries already present.
            /// </summary>
            private readonly List<CheerFriendInfoUnit> _unit = new List<CheerFriendInfoUnit>();
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TowerResult result
            {
                // With field 1 missing this reads TOWER_SUCCESS even if the list came back empty.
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
                    // Presence toggles only on a real change. Switching it on stores the success
                    // default, and switching it off nulls the field.
                    if (value == (_result == null)) _result = value ? result : (TowerResult?)null;
                }
            }
            private bool ShouldSerializeresult() { return resultSpecified; }
            private void Resetresult() { resultSpecified = false; }

            /// <summary>
            /// Field 2 is repeated, and each entry is written as its own length-delimited
            /// CheerFriendInfoUnit in list order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name = @"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<CheerFriendInfoUnit> unit
            {
                get { return _unit; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Lazily holds fields this contract does not declare.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
