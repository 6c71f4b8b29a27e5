/*
 * Carries one optional ShipResult, result, as protobuf field 1; the nullable field tracks presence
 * and the getter reports SHIP_SUCCESS when nothing was received or set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"CreateShipResponse")]
    public class CreateShipResponse : IExtensible
    {
        private ShipResult? _result;

        private IExtension extensionObject;

        public CreateShipResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ShipResult result
        {
            // An absent result reads as SHIP_SUCCESS, so check resultSpecified to tell a missing
            // field from one sent with that value.
            get => this._result ?? ShipResult.SHIP_SUCCESS;
            set => this._result = new ShipResult?(value);
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool resultSpecified
        {
            get => this._result != null;
            set
            {
                // Setting true on an unset field stores SHIP_SUCCESS explicitly so it gets
                // serialized; false clears it.
                if (value == (this._result == null))
                    this._result = value
                        ? this.result
                        : new ShipResult?();
            }
        }

        private bool ShouldSerializeresult() => this.resultSpecified;

        private void Resetresult() => this.resultSpecified = false;
    }
}
