/*
 * A message pairing a list of long ids with a single war_id for protobuf-net serialization. The
 * list is written as repeated field 1 and the id as optional field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinReadyWarRequest")]
    public class JoinReadyWarRequest : global::ProtoBuf.IExtensible
    {
        public JoinReadyWarRequest() {}

        /// <summary>
        /// The list is readonly and has no setter, so callers fill it with Add. protobuf-net
        /// appends decoded items to this same list, so reading into a reused instance keeps the old
        /// entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _attack_soul_ids = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(1, Name=@"attack_soul_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> attack_soul_ids { get { return _attack_soul_ids; } }

        private long _war_id = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"war_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long war_id { get { return _war_id; } set { _war_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
