/*
 * Defines a protobuf request with two optional fields, a 64-bit shipDbId as field 1 and a 32-bit
 * skillFieldIndex as field 2. Each keeps a nullable backing field so presence is tracked; reading
 * an unset field gives 0, and the Specified flags with the ShouldSerialize and Reset methods keep
 * unset fields off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UnlockShipSkillFieldRequest")]
    public class UnlockShipSkillFieldRequest : IExtensible
    {
        private long? _shipDbId;
        private int? _skillFieldIndex;

        private IExtension extensionObject;

        public UnlockShipSkillFieldRequest()
        {
        }

        /// <summary>
        /// Gives protobuf-net a lazily created place for unknown fields read from the wire, so they
        /// are written back out unchanged.
        /// </summary>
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
                if (value == (this._shipDbId == null))
                    this._shipDbId = value
                        ? this.shipDbId
                        : new long?();
            }
        }

        private bool ShouldSerializeshipDbId() => this.shipDbIdSpecified;

        private void ResetshipDbId() => this.shipDbIdSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"skillFieldIndex", DataFormat = DataFormat.TwosComplement)]
        public int skillFieldIndex
        {
            get => this._skillFieldIndex ?? default(int);
            // Setting 0 is not the same as leaving the field unset: 0 marks it present and it will
            // be serialized.
            set => this._skillFieldIndex = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool skillFieldIndexSpecified
        {
            get => this._skillFieldIndex != null;
            set
            {
                // For example, true on an unset field stores 0, and false on a field holding 3
                // clears it.
                if (value == (this._skillFieldIndex == null))
                    this._skillFieldIndex = value
                        ? this.skillFieldIndex
                        : new int?();
            }
        }

        private bool ShouldSerializeskillFieldIndex() => this.skillFieldIndexSpecified;

        private void ResetskillFieldIndex() => this.skillFieldIndexSpecified = false;
    }
}
