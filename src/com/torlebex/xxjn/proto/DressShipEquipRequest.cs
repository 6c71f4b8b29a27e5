/*
 * Defines a protobuf request with four optional integer fields: shipDbId and equipDbId as 64-bit
 * numbers 1 and 3, latticeIndex and isDress as 32-bit numbers 2 and 4. Each field follows the same
 * pattern: a nullable backing field records presence, the public property reads 0 when absent, and
 * a Specified flag with ShouldSerialize and Reset methods lets the serializer skip fields that
 * were never assigned. The fields are independent, so any subset may be set in any order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"DressShipEquipRequest")]
    public class DressShipEquipRequest : IExtensible
    {
        private long? _shipDbId;

        private int? _latticeIndex;

        private long? _equipDbId;

        private int? _isDress;

        private IExtension extensionObject;

        public DressShipEquipRequest()
        {
        }

        /// <summary>
        /// Lazily creates, when asked, the store where protobuf-net keeps fields from the wire that
        /// this class does not declare, so they survive a read-then-write round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"shipDbId", DataFormat = DataFormat.TwosComplement)]
        public long shipDbId
        {
            // Returns 0 when the field is absent, so a caller cannot tell an unset id from id 0
            // without shipDbIdSpecified.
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
                // Only a change of state acts: true while null stores 0, false while set clears
                // it.
                if (value == (this._shipDbId == null))
                    this._shipDbId = value
                        ? this.shipDbId
                        : new long?();
            }
        }

        private bool ShouldSerializeshipDbId() => this.shipDbIdSpecified;

        private void ResetshipDbId() => this.shipDbIdSpecified = false;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative index costs the full ten-byte
        /// encoding.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"latticeIndex", DataFormat = DataFormat.TwosComplement)]
        public int latticeIndex
        {
            get => this._latticeIndex ?? default(int);
            set => this._latticeIndex = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool latticeIndexSpecified
        {
            get => this._latticeIndex != null;
            set
            {
                if (value == (this._latticeIndex == null))
                    this._latticeIndex = value
                        ? this.latticeIndex
                        : new int?();
            }
        }

        private bool ShouldSerializelatticeIndex() => this.latticeIndexSpecified;

        private void ResetlatticeIndex() => this.latticeIndexSpecified = false;

        [ProtoMember(3, IsRequired = false, Name = @"equipDbId", DataFormat = DataFormat.TwosComplement)]
        public long equipDbId
        {
            get => this._equipDbId ?? default(long);
            set => this._equipDbId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool equipDbIdSpecified
        {
            get => this._equipDbId != null;
            set
            {
                if (value == (this._equipDbId == null))
                    this._equipDbId = value
                        ? this.equipDbId
                        : new long?();
            }
        }

        private bool ShouldSerializeequipDbId() => this.equipDbIdSpecified;

        private void ResetequipDbId() => this.equipDbIdSpecified = false;

        [ProtoMember(4, IsRequired = false, Name = @"isDress", DataFormat = DataFormat.TwosComplement)]
        public int isDress
        {
            get => this._isDress ?? default(int);
            // Assigning any value, including 0, marks the field present and makes it serialize.
            set => this._isDress = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool isDressSpecified
        {
            get => this._isDress != null;
            set
            {
                if (value == (this._isDress == null))
                    this._isDress = value
                        ? this.isDress
                        : new int?();
            }
        }

        /// <summary>
        /// Serializers that follow the ShouldSerialize naming pattern call this to decide whether
        /// to write field 4.
        /// </summary>
        private bool ShouldSerializeisDress() => this.isDressSpecified;

        private void ResetisDress() => this.isDressSpecified = false;
    }
}
