/*
 * Carries one optional ShipResult as protobuf field 1, using a nullable field so it is omitted
 * from output until assigned, and reading SHIP_SUCCESS when absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"UpShipSkillResponse")]
    public class UpShipSkillResponse : IExtensible
    {
        private ShipResult? _result;

        private IExtension extensionObject;

        public UpShipSkillResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ShipResult result
        {
            get => this._result ?? ShipResult.SHIP_SUCCESS;
            set => this._result = new ShipResult?(value);
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool resultSpecified
        {
            get => this._result != null;
            // Setting true while unset pins SHIP_SUCCESS as an explicit value; setting false while
            // set removes it; otherwise nothing changes.
            set
            {
                if (value == (this._result == null))
                    this._result = value
                        ? this.result
                        : new ShipResult?();
            }
        }

        private bool ShouldSerializeresult() => this.resultSpecified;

        /// <summary>
        /// Returns the field to absent so the next serialization leaves field 1 out.
        /// </summary>
        private void Resetresult() => this.resultSpecified = false;
    }
}
