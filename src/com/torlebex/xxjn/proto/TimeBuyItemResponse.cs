/*
 * Answers with a list of MultiNum sub-messages, a Result and an int single_num, on tags 1 to 3 of
 * a protobuf-net message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeBuyItemResponse")]
    public class TimeBuyItemResponse : global::ProtoBuf.IExtensible
    {
        public TimeBuyItemResponse() {}

        /// <summary>
        /// The list is read-only and created up front, so readers can iterate it without a null
        /// check. Deserializing appends each MultiNum it meets.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MultiNum> _multi_num = new global::System.Collections.Generic.List<MultiNum>();
        [global::ProtoBuf.ProtoMember(1, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MultiNum> multi_num { get { return _multi_num; } }

        /// <summary>
        /// result starts at and defaults to Result.SUCCESS. A response that leaves tag 2 out reads
        /// as SUCCESS, and a SUCCESS value is itself not written on serialize.
        /// </summary>
        private Result _result = Result.SUCCESS;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Result.SUCCESS)]
        public Result result { get { return _result; } set { _result = value; } }

        private int _single_num = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"single_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_num { get { return _single_num; } set { _single_num = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
