/*
 * Carries one optional ShipResult as protobuf field 1; the nullable field records presence and the
 * getter falls back to SHIP_SUCCESS when it is absent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpgradeShipResponse")]
    public class UpgradeShipResponse : IExtensible
    {
        private ShipResult? _result;

        private IExtension extensionObject;

        public UpgradeShipResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ShipResult result
        {
            // A response whose field 1 was missing reads the same as one reporting SHIP_SUCCESS;
            // resultSpecified tells them apart.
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
                if (value == (this._result == null))
                    this._result = value
                        ? this.result
                        : new ShipResult?();
            }
        }

        /// <summary>
        /// Consulted by protobuf-net before writing field 1, so an unset result is not sent.
        /// </summary>
        private bool ShouldSerializeresult() => this.resultSpecified;

        private void Resetresult() => this.resultSpecified = false;
    }
}
