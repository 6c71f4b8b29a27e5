/*
 * Declares a protobuf-net request contract with two optional fields: an int as field 1 and a long
 * as field 2. Each is omitted from the output while it holds 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeAvatarRequest")]
    public class ChangeAvatarRequest : global::ProtoBuf.IExtensible
    {
        public ChangeAvatarRequest() {}

        private int _headframe = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headframe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headframe { get { return _headframe; } set { _headframe = value; } }

        /// <summary>
        /// Field 2 is a 64-bit varint, so values beyond the int range of headframe still fit. Peers
        /// match fields by number, not by these names, so the numbers must stay fixed for old and
        /// new builds to agree.
        /// </summary>
        private long _rsId = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rsId { get { return _rsId; } set { _rsId = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
