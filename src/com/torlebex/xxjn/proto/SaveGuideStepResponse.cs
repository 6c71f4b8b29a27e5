/*
 * Carries one optional RoleResult, result, as protobuf field 1, reading as ROLE_SUCCESS when
 * absent; a nullable field records presence for the serializer.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoContract(Name = @"SaveGuideStepResponse")]
    public class SaveGuideStepResponse : IExtensible
    {
        /// <summary>
        /// Null means the field was neither set locally nor present in received data.
        /// </summary>
        private RoleResult? _result;

        private IExtension extensionObject;

        public SaveGuideStepResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public com.torlebex.xxjn.proto.RoleResult result
        {
            get => this._result ?? RoleResult.ROLE_SUCCESS;
            set => this._result = new RoleResult?(value);
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get => this._result != null;
            set
            {
                // Only a change of state acts: true while null stores ROLE_SUCCESS explicitly,
                // false while set clears it.
                if (value == (this._result == null))
                    this._result = value
                        ? new RoleResult?(this.result)
                        : new RoleResult?();
            }
        }

        /// <summary>
        /// Lets protobuf-net skip field 1 when unset, so an absent result stays absent rather than
        /// being written as ROLE_SUCCESS.
        /// </summary>
        private bool ShouldSerializeresult() => this.resultSpecified;

        private void Resetresult() => this.resultSpecified = false;
    }
}
