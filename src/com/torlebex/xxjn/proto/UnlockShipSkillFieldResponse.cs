/*
 * Carries one optional ShipResult as protobuf field 1; absence is tracked by a nullable field and
 * reads back as SHIP_SUCCESS.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UnlockShipSkillFieldResponse")]
    public class UnlockShipSkillFieldResponse : IExtensible
    {
        private ShipResult? _result;

        private IExtension extensionObject;

        public UnlockShipSkillFieldResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ShipResult result
        {
            // Callers that must tell a missing result from a real SHIP_SUCCESS need
            // resultSpecified, since both read the same here.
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
                // Changes state only when asked to: true on null stores SHIP_SUCCESS so it
                // serializes, false on a value clears it.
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
