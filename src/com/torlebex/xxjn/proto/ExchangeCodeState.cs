/*
 * A protobuf-net message carrying two optional booleans, each held in a nullable field so that
 * "not set" stays distinct from an explicit false. The public properties read false when unset.
 * The Specified properties and the ShouldSerialize/Reset methods, which protobuf-net finds by
 * naming pattern, let serialization skip unset fields.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [ProtoContract(Name = @"ExchangeCodeState")]
    [Serializable]
    public class ExchangeCodeState : IExtensible
    {
        public ExchangeCodeState() { }

        private bool? _exchange_code_state;
        [ProtoMember(1, IsRequired = false, Name = @"exchange_code_state", DataFormat = DataFormat.Default)]
        public bool exchange_code_state
        {
            // Unset reads as false, so check exchange_code_stateSpecified to tell unset from an
            // explicit false.
            get => _exchange_code_state ?? default(bool);
            set => _exchange_code_state = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool exchange_code_stateSpecified
        {
            get => _exchange_code_state != null;
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // true on an unset field stores false (the getter's default), and false clears a
                // set field.
                if (value == (_exchange_code_state == null))
                    _exchange_code_state = value ? exchange_code_state : (bool?)null;
            }
        }
        private bool ShouldSerializeexchange_code_state() => exchange_code_stateSpecified;
        private void Resetexchange_code_state() => exchange_code_stateSpecified = false;

        private bool? _facebook_state;
        [ProtoMember(2, IsRequired = false, Name = @"facebook_state", DataFormat = DataFormat.Default)]
        public bool facebook_state
        {
            get => _facebook_state ?? default(bool);
            set => _facebook_state = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool facebook_stateSpecified
        {
            get => _facebook_state != null;
            set
            {
                // Same rule as exchange_code_stateSpecified: true on unset stores false, false
                // clears.
                if (value == (_facebook_state == null))
                    _facebook_state = value ? facebook_state : (bool?)null;
            }
        }
        private bool ShouldSerializefacebook_state() => facebook_stateSpecified;
        private void Resetfacebook_state() => facebook_stateSpecified = false;

        private IExtension extensionObject;
        /// <summary>
        /// Passing createIfMissing true lets Extensible allocate the backing field lazily.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
