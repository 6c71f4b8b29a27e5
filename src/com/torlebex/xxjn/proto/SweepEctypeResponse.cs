/*
 * Returns a repeated list of BattleReward sub-messages on tag 1 as a protobuf-net response with no
 * scalar fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepEctypeResponse")]
    public class SweepEctypeResponse : global::ProtoBuf.IExtensible
    {
        public SweepEctypeResponse() {}

        /// <summary>
        /// The list is created once and exposed without a setter, so it is never null. protobuf-net
        /// fills it by adding each decoded reward in wire order, and an empty response leaves it
        /// empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleReward> _reward = new global::System.Collections.Generic.List<BattleReward>();
        [global::ProtoBuf.ProtoMember(1, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleReward> reward { get { return _reward; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
