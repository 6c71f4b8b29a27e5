/*
 * Carries one optional ShipResult as protobuf field 1; when the field was never set or received,
 * result reads as SHIP_SUCCESS while resultSpecified stays false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"RepairShipDurableResponse")]
    public class RepairShipDurableResponse : IExtensible
    {
        private ShipResult? _result;

        private IExtension extensionObject;

        public RepairShipDurableResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ShipResult result
        {
            get => this._result ?? ShipResult.SHIP_SUCCESS;
            // Any assignment, SHIP_SUCCESS included, marks the field present, so it is then
            // written to the wire.
            set => this._result = new ShipResult?(value);
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool resultSpecified
        {
            get => this._result != null;
            set
            {
                // True on an unset field stores SHIP_SUCCESS, false on a set field clears it;
                // other combinations leave it unchanged.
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
