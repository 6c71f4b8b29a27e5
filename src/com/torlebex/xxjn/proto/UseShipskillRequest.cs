/*
 * Carries a repeated list of 64-bit skillId values as protobuf field 1 and an optional 64-bit rsId
 * as field 2. The list has no presence flag, while rsId uses a nullable field with Specified,
 * ShouldSerialize and Reset members.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{

    [Serializable, ProtoBuf.ProtoContract(Name = @"UseShipskillRequest")]
    public class UseShipskillRequest : ProtoBuf.IExtensible
    {
        private long? _rsId;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The list is created once and never replaced, so deserialization and callers add to this
        /// same instance; an empty list writes nothing.
        /// </summary>
        private readonly List<long> _skillId = new List<long>();

        public UseShipskillRequest()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// Without IsPacked each element is written as its own tagged entry.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"skillId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<long> skillId => this._skillId;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rsId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long rsId
        {
            get => this._rsId ?? default(long);
            set => this._rsId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool rsIdSpecified
        {
            get => this._rsId != null;
            set
            {
                if (value == (this._rsId == null))
                    this._rsId = value
                        ? this.rsId
                        : new long?();
            }
        }

        private bool ShouldSerializersId() => this.rsIdSpecified;

        private void ResetrsId() => this.rsIdSpecified = false;
    }
}
