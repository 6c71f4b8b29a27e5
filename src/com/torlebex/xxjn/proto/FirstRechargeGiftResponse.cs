/*
 * Protobuf message with one optional enum, result, as field 1. A nullable backing field records
 * whether a value was set. The Specified and ShouldSerialize members let protobuf-net leave the
 * field out when it is unset.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace com.torlebex.xxjn.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"FirstRechargeGiftResponse")]
    [global::System.Serializable]
    public class FirstRechargeGiftResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::System.Nullable<ActivityResult> _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityResult result
        {
            // Unset reads as ACTIVITY_SUCCESS, so a fresh response looks successful even though
            // nothing is written for it.
            get => _result ?? ActivityResult.ACTIVITY_SUCCESS;
            set => _result = value;
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get => _result != null;
            set
            {
                // Acts only when the flag flips: true stores the current read value
                // (ACTIVITY_SUCCESS if unset) explicitly, false clears it.
                if (value == (_result == null)) _result = value ? result : (global::com.torlebex.xxjn.proto.ActivityResult?)null;
            }
        }
        private bool ShouldSerializeresult() => resultSpecified;
        private void Resetresult() => resultSpecified = false;
    }
}
