/*
 * Holds one optional integer, shipId, as protobuf field 1, keeping a nullable field so the
 * serializer can tell an unset value from an explicit 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"CreateShipRequest")]
    public class CreateShipRequest : IExtensible
    {
        private int? _shipId;

        private IExtension extensionObject;

        public CreateShipRequest()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"shipId", DataFormat = DataFormat.TwosComplement)]
        public int shipId
        {
            get => this._shipId ?? default(int);
            set => this._shipId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool shipIdSpecified
        {
            get => this._shipId != null;
            set
            {
                // Changes state only when the request differs from it: true while unset stores the
                // getter's 0, false while set clears it; true on a set value such as 7 keeps 7.
                if (value == (this._shipId == null))
                    this._shipId = value
                        ? this.shipId
                        : new int?();
            }
        }

        private bool ShouldSerializeshipId() => this.shipIdSpecified;

        private void ResetshipId() => this.shipIdSpecified = false;
    }
}
