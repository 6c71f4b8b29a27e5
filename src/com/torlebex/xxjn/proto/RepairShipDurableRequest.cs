/*
 * Carries one optional 64-bit id, shipDbId, as protobuf field 1, using a nullable field so an
 * unset id is omitted instead of sent as 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"RepairShipDurableRequest")]
    public class RepairShipDurableRequest : IExtensible
    {
        private long? _shipDbId;

        private IExtension extensionObject;

        public RepairShipDurableRequest()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"shipDbId", DataFormat = DataFormat.TwosComplement)]
        public long shipDbId
        {
            get => this._shipDbId ?? default(long);
            set => this._shipDbId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool shipDbIdSpecified
        {
            get => this._shipDbId != null;
            set
            {
                // Setting true while unset stores 0 explicitly so it will be written; setting
                // false clears it; repeating the current state does nothing.
                if (value == (this._shipDbId == null))
                    this._shipDbId = value
                        ? this.shipDbId
                        : new long?();
            }
        }

        private bool ShouldSerializeshipDbId() => this.shipDbIdSpecified;

        /// <summary>
        /// Clears the id back to absent by way of the Specified setter, so it is left out of the
        /// next serialization.
        /// </summary>
        private void ResetshipDbId() => this.shipDbIdSpecified = false;
    }
}
