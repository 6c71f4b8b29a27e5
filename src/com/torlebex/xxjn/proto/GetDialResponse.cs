/*
 * Response message mixing two flags, two counters and a repeated list of integers under field
 * numbers 1 to 5. Scalar fields keep their declared defaults when absent, and protobuf-net fills
 * the list in place.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDialResponse")]
    public class GetDialResponse : global::ProtoBuf.IExtensible
    {
        public GetDialResponse() {}

        private bool _charge = false;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"charge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool charge { get { return _charge; } set { _charge = value; } }

        /// <summary>
        /// The list is readonly and exposed through a getter only, so protobuf-net adds decoded
        /// items into this instance; deserializing into an object that already holds items appends
        /// rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _dialId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Without IsPacked each element carries its own tag: dialId {1, 2} encodes as 0x10 0x01
        /// 0x10 0x02, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"dialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> dialId { get { return _dialId; } }

        private bool _login = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool login { get { return _login; } set { _login = value; } }

        private int _nums = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nums { get { return _nums; } set { _nums = value; } }

        private int _refresh_num = default(int);
        /// <summary>
        /// A zero refresh_num is omitted like the other defaults, so zero and absent read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refresh_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refresh_num { get { return _refresh_num; } set { _refresh_num = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
