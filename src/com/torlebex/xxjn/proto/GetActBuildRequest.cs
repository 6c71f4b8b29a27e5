/*
 * Protobuf-net request carrying one int act_id at tag 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActBuildRequest")]
    public class GetActBuildRequest : global::ProtoBuf.IExtensible
    {
        public GetActBuildRequest() {}

        private int _act_id = default(int);
        /// <summary>
        /// act_id 0 equals the DefaultValue and is omitted, so a request sent with 0 arrives as an
        /// empty body; GetActBuildResponse uses the same name at the same tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int act_id { get { return _act_id; } set { _act_id = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
