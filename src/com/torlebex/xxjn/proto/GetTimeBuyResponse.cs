/*
 * Defines GetTimeBuyResponse, a protobuf-net message with integers start (5) and end (1) and three
 * lists: TimeBuyItem at field 2, MultiNum at field 3 and RoleNum at field 4. The class keeps no
 * link between the list lengths and no order between start and end.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTimeBuyResponse")]
    public class GetTimeBuyResponse : global::ProtoBuf.IExtensible
    {
        public GetTimeBuyResponse() {}

        private int _end = default(int);
        /// <summary>
        /// The key is 0x08. A value of 0 is left out, and negative values take ten bytes under
        /// TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end { get { return _end; } set { _end = value; } }

        private readonly global::System.Collections.Generic.List<TimeBuyItem> _entrys = new global::System.Collections.Generic.List<TimeBuyItem>();
        /// <summary>
        /// The get-only list is never null. One entry is appended per field-2 record, so repeated
        /// reads into the same instance accumulate entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TimeBuyItem> entrys { get { return _entrys; } }

        private readonly global::System.Collections.Generic.List<MultiNum> _multi_num = new global::System.Collections.Generic.List<MultiNum>();
        /// <summary>
        /// This is a separate non-null list of MultiNum records at field 3. It may hold a different
        /// number of entries than entrys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MultiNum> multi_num { get { return _multi_num; } }

        private readonly global::System.Collections.Generic.List<RoleNum> _role_num = new global::System.Collections.Generic.List<RoleNum>();
        /// <summary>
        /// This non-null list of RoleNum at field 4 follows the same append-on-read behaviour as
        /// the other two lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"role_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleNum> role_num { get { return _role_num; } }

        private int _start = default(int);
        /// <summary>
        /// The key is (5 &lt;&lt; 3) | 0 = 40, so a start of 12 encodes as 28 0C, and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start { get { return _start; } set { _start = value; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
