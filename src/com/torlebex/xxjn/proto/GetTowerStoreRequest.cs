    /*
     * Request message with one optional integer, type, under field 1. Like the other optional
     * fields here, it is written only when it was set, and it reads 0 otherwise.
     */
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    namespace com.torlebex.xxjn.proto
    {
        [Serializable, ProtoContract(Name = @"GetTowerStoreRequest")]
        public class GetTowerStoreRequest : IExtensible
        {
            /// <summary>
            /// Null marks type as absent, which the ShouldSerializetype check uses to leave field 1
            /// out.
            /// </summary>
            private int? _type;

            private IExtension extensionObject;

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int type
            {
                // TwosComplement means a varint on the wire. A negative type costs ten bytes,
                // while small non-negative values take one or two.
                get { return _type ?? default(int); }
                set { _type = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool typeSpecified
            {
                get { return _type != null; }
                set
                {
                    // Only a real change of presence is applied. Setting true on an absent field
                    // stores 0, and setting false drops the value.
                    if (value == (_type == null)) _type = value ? type : (int?)null;
                }
            }
            private bool ShouldSerializetype() { return typeSpecified; }
            private void Resettype() { typeSpecified = false; }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                // Stores unknown incoming fields, and is created only when asked for with
                // createIfMissing.
                return extensionObject = global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
