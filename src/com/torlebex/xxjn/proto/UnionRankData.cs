/*
 * Carries one rank row as a protobuf message: an icon number, a leader name, a level, a num count
 * and a union name under tags 1 to 5. The protobuf-net serializer reads and writes the public
 * properties, the private fields hold the values, and the extension slot keeps any received fields
 * this contract does not name.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionRankData")]
    public class UnionRankData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an instance before it
        /// fills the fields from the stream.
        /// </summary>
        public UnionRankData() {}

        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire, so changing any of 1 to 5
        /// breaks exchange with peers that use the old numbers; a zero int equals the DefaultValue
        /// and is left out of the output.
        /// </summary>
        private int _icon = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon { get { return _icon; } set { _icon = value; } }

        private string _leader_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string leader_name { get { return _leader_name; } set { _leader_name = value; } }

        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level { get { return _level; } set { _level = value; } }

        private int _num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num { get { return _num; } set { _num = value; } }

        private string _union_name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string union_name { get { return _union_name; } set { _union_name = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
