/*
 * Protobuf-net reply carrying an int end at tag 1 and a repeated list of ActArenaUnit messages at
 * tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActArenaResponse")]
    public class GetActArenaResponse : global::ProtoBuf.IExtensible
    {
        public GetActArenaResponse() {}

        private int _end = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        /// <summary>
        /// Readonly with a getter only, so protobuf-net adds decoded items to this existing list,
        /// and deserializing into an instance that already holds items appends to them; each
        /// element is written as its own length-delimited entry under key 0x12, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActArenaUnit> _unit = new global::System.Collections.Generic.List<ActArenaUnit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ActArenaUnit> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
