/*
 * Carries one optional 64-bit id, shipDbId, as protobuf field 1, with a nullable backing field to
 * tell an unset id apart from 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpgradeShipRequest")]
    public class UpgradeShipRequest : ProtoBuf.IExtensible
    {
        private long? _shipDbId;

        private ProtoBuf.IExtension extensionObject;

        public UpgradeShipRequest()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shipDbId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long shipDbId
        {
            get => this._shipDbId ?? default(long);
            // Any assignment, 0 included, marks the id present and it will be serialized.
            set => this._shipDbId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool shipDbIdSpecified
        {
            get => this._shipDbId != null;
            set
            {
                // Only a state change acts: true while null stores 0, false while set clears it; a
                // set id such as 12 survives a repeated true.
                if (value == (this._shipDbId == null))
                    this._shipDbId = value
                        ? this.shipDbId
                        : new long?();
            }
        }

        private bool ShouldSerializeshipDbId() => this.shipDbIdSpecified;

        private void ResetshipDbId() => this.shipDbIdSpecified = false;
    }
}
