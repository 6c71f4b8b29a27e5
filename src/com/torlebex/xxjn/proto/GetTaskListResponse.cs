/*
 * Defines GetTaskListResponse, a protobuf-net message carrying an integer type at field 1 and a
 * list of TaskUnit at field 2. The two fields are independent of each other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTaskListResponse")]
    public class GetTaskListResponse : global::ProtoBuf.IExtensible
    {
        public GetTaskListResponse() {}

        private int _type = default(int);
        /// <summary>
        /// A type of 0 is omitted, so the reader cannot tell it from an absent field. A type of 4
        /// encodes as 08 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type { get { return _type; } set { _type = value; } }

        private readonly global::System.Collections.Generic.List<TaskUnit> _unit = new global::System.Collections.Generic.List<TaskUnit>();
        /// <summary>
        /// The list is never null and has no setter. A read appends one TaskUnit per field-2
        /// record, in wire order, so reusing an instance keeps earlier entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskUnit> unit { get { return _unit; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
