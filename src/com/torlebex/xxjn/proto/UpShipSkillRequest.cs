/*
 * Defines a protobuf request with an optional 64-bit skillId as field 1 and an optional 32-bit num
 * as field 2. Nullable backing fields record whether each was set; the properties read 0 when
 * unset, and the Specified flags with ShouldSerialize and Reset decide whether each field is
 * written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace com.torlebex.xxjn.proto
{
    [Serializable, ProtoBuf.ProtoContract(Name = @"UpShipSkillRequest")]
    public class UpShipSkillRequest : ProtoBuf.IExtensible
    {
        private long? _skillId;
        private int? _num;

        /// <summary>
        /// Holds unknown fields kept by protobuf-net from incoming data; it stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public UpShipSkillRequest()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skillId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long skillId
        {
            get => this._skillId ?? default(long);
            set => this._skillId = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool skillIdSpecified
        {
            get => this._skillId != null;
            set
            {
                if (value == (this._skillId == null))
                    this._skillId = value
                        ? this.skillId
                        : new long?();
            }
        }

        private bool ShouldSerializeskillId() => this.skillIdSpecified;

        private void ResetskillId() => this.skillIdSpecified = false;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            // An unset num reads as 0, the same as an explicit 0; only numSpecified distinguishes
            // them.
            get => this._num ?? default(int);
            set => this._num = value;
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool numSpecified
        {
            get => this._num != null;
            set
            {
                // True on an unset num stores 0 explicitly; false on a set num clears it; setting
                // the current state is a no-op.
                if (value == (this._num == null))
                    this._num = value
                        ? this.num
                        : new int?();
            }
        }

        private bool ShouldSerializenum() => this.numSpecified;

        private void Resetnum() => this.numSpecified = false;
    }
}
