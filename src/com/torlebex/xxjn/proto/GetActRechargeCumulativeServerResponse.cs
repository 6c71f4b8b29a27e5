/*
 * Declares a protobuf-net message with two varint integers, end (tag 1) and start (tag 2), and a
 * string url (tag 3). Each member is optional and is skipped on the wire while it equals its
 * DefaultValue. The tag numbers, not the property names, fix the binary layout, so they must match
 * what the peer uses.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetActRechargeCumulativeServerResponse")]
    public class GetActRechargeCumulativeServerResponse : global::ProtoBuf.IExtensible
    {
        public GetActRechargeCumulativeServerResponse() {}

        private int _end = default(int);
        /// <summary>
        /// If the tags of end and start were exchanged, an unchanged peer would read each value
        /// into the other field. A negative value costs ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        private int _start = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start { get { return _start; } set { _start = value; } }

        private string _url = "";
        /// <summary>
        /// Written as a length-prefixed UTF-8 string. The field starts equal to its DefaultValue,
        /// so it is sent only after something else is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url { get { return _url; } set { _url = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
