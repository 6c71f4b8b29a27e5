/*
 * A reply holding an int, operate, as field 1 and a repeated list of UnionMemberUnit as field 2,
 * serialized by protobuf-net. It also declares a nested Operate enum with three values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperateMemberJobReponse")]
    public class OperateMemberJobReponse : global::ProtoBuf.IExtensible
    {
        public OperateMemberJobReponse() {}

        /// <summary>
        /// Declared as int, not Operate, so any number decodes without being mapped to the enum. 0
        /// is the default that is left off the wire, and it is also the value of GuildPromote.
        /// </summary>
        private int _operate = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int operate { get { return _operate; } set { _operate = value; } }

        /// <summary>
        /// A readonly repeated field. An empty list writes nothing and decodes as empty, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionMemberUnit> _unit = new global::System.Collections.Generic.List<UnionMemberUnit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionMemberUnit> unit { get { return _unit; } }

        /// <summary>
        /// The values are listed out of numeric order, but only the numbers matter on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Operate")]
        public enum Operate
        {
            [global::ProtoBuf.ProtoEnum(Name=@"GuildRemove", Value=1)]
            GuildRemove = 1,

            [global::ProtoBuf.ProtoEnum(Name=@"GuildPromote", Value=0)]
            GuildPromote = 0,

            [global::ProtoBuf.ProtoEnum(Name=@"GuildDemote", Value=2)]
            GuildDemote = 2
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
