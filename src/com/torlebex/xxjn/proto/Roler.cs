/*
 * Gathers per-role state into one protobuf-net message of thirteen tagged members: a repeated list
 * of NotifyActivity, one nested NotifyOperationActivity, and scalar ints, longs, bools and
 * strings. The list has no setter, so deserialization adds entries to the existing list, and an
 * empty list writes nothing. Every other member is left off the wire when it equals its declared
 * default, so each field initializer and its DefaultValue attribute must match. Unknown tags read
 * from the wire are kept in the extension store so they survive a rewrite.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Roler")]
    public class Roler : global::ProtoBuf.IExtensible
    {
        public Roler() {}

        /// <summary>
        /// The field is readonly, so the list instance is fixed for the object's life and is
        /// changed only by adding or removing items. Merging a second message into the same Roler
        /// appends to the old entries rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotifyActivity> _activity = new global::System.Collections.Generic.List<NotifyActivity>();
        /// <summary>
        /// There is no IsRequired or DefaultValue here because a repeated member has no default.
        /// Each element is written as its own length-delimited entry under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotifyActivity> activity { get { return _activity; } }

        private string _chapterStarRec = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chapterStarRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string chapterStarRec { get { return _chapterStarRec; } set { _chapterStarRec = value; } }

        /// <summary>
        /// Bools are written as varint 0 or 1, and false is the default, so only true values take
        /// space on the wire.
        /// </summary>
        private bool _first_recharge_gift = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first_recharge_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool first_recharge_gift { get { return _first_recharge_gift; } set { _first_recharge_gift = value; } }

        private int _growFundBought = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"growFundBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int growFundBought { get { return _growFundBought; } set { _growFundBought = value; } }

        private string _growFundRec = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"growFundRec", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string growFundRec { get { return _growFundRec; } set { _growFundRec = value; } }

        private int _guideStep = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guideStep { get { return _guideStep; } set { _guideStep = value; } }

        private bool _is_first_recharge = false;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_first_recharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_first_recharge { get { return _is_first_recharge; } set { _is_first_recharge = value; } }

        /// <summary>
        /// It is null by default, so when unset no tag 8 entry is written, and a reader that gets
        /// no tag 8 leaves it null. Code reading it must check for null before use.
        /// </summary>
        private NotifyOperationActivity _is_open_operation_activity = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_open_operation_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotifyOperationActivity is_open_operation_activity { get { return _is_open_operation_activity; } set { _is_open_operation_activity = value; } }

        private bool _is_overflow_gift = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_overflow_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_overflow_gift { get { return _is_overflow_gift; } set { _is_overflow_gift = value; } }

        private bool _is_recharge_gift_open = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"is_recharge_gift_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_recharge_gift_open { get { return _is_recharge_gift_open; } set { _is_recharge_gift_open = value; } }

        /// <summary>
        /// Tag numbers are scoped to one message, so rolerId sits at tag 11 here and at tag 1 in
        /// RoleRequest without any clash.
        /// </summary>
        private long _rolerId = default(long);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rolerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long rolerId { get { return _rolerId; } set { _rolerId = value; } }

        private string _vipGiftBought = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vipGiftBought", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string vipGiftBought { get { return _vipGiftBought; } set { _vipGiftBought = value; } }

        /// <summary>
        /// It is stored as a 32-bit int, so values above 2,147,483,647 do not fit.
        /// </summary>
        private int _createTime = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int createTime { get { return _createTime; } set { _createTime = value; } }

        /// <summary>
        /// This stays null until protobuf-net meets an unknown tag or asks with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
