/*
 * Declares a protobuf-net reply carrying an optional integer, applyNum, at tag 1 and a repeated
 * FriendInfoUnit list, unit, at tag 2. Nothing in the class links applyNum to the number of
 * entries in unit.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetApplyForFriendListResponse")]
    public class GetApplyForFriendListResponse : global::ProtoBuf.IExtensible
    {
        public GetApplyForFriendListResponse() {}

        private int _applyNum = default(int);
        /// <summary>
        /// Omitted when 0, since that equals DefaultValue, and decoded as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"applyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int applyNum { get { return _applyNum; } set { _applyNum = value; } }

        private readonly global::System.Collections.Generic.List<FriendInfoUnit> _unit = new global::System.Collections.Generic.List<FriendInfoUnit>();
        /// <summary>
        /// No setter. protobuf-net adds each decoded FriendInfoUnit to this existing list, so
        /// deserializing twice into one object accumulates entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendInfoUnit> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
