/*
 * Declares the protobuf-net message contracts for a cost gift exchange, a payment state query and
 * a daily recharge gift query, each request paired with a response. Every scalar field keeps a
 * nullable backing value so the class can tell "never set" apart from "set to the default". Reads
 * fall back to a default while null, and a matching Specified property reports or changes
 * presence. protobuf-net's ShouldSerialize and Reset conventions use that presence to decide which
 * fields get written. Fields the contract does not declare are kept in a per-instance extension
 * object, so they survive a read and re-write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{

    /// <summary>
    /// Ten optional integer fields, tagged 1 to 10, all encoded as varints. The tag numbers, not
    /// the property names, identify each field on the wire, so renumbering breaks compatibility
    /// with peers while renaming does not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CostGiftItem")]
    [global::System.Serializable]
    public class CostGiftItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field is absent; the public getter then reports 0, and ShouldSerialize
        /// skips writing it.
        /// </summary>
        private int? _id;
        private int? _cost;
        private int? _gold;
        private int? _diamond;
        private int? _item_1;
        private int? _item_num_1;
        private int? _item_2;
        private int? _item_num_2;
        private int? _item_3;
        private int? _item_num_3;
        /// <summary>
        /// Holds fields read from the wire that match no declared tag; it is created on demand
        /// through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so any negative value takes ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id ?? default(int); }
            // Any assignment, even of 0, marks the field present: after setting id = 0,
            // idSpecified is true and a 0 is serialized.
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            // Only acts when presence would change. For example, on a fresh object, setting true
            // finds _id null (true == true), so _id becomes this.id, which is 0. Setting false on
            // a present field nulls it. Repeated sets of the same flag do nothing, so an existing
            // value is never overwritten.
            set { if (value == (_id == null)) _id = value ? this.id : default(int?); }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention before writing tag 1, so an absent id is
        /// left out of the output.
        /// </summary>
        private bool ShouldSerializeid() { return idSpecified; }
        /// <summary>
        /// Found by the same convention; clearing presence returns the getter to 0 and stops
        /// serialization.
        /// </summary>
        private void Resetid() { idSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cost
        {
            get { return _cost ?? default(int); }
            set { _cost = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool costSpecified
        {
            get { return _cost != null; }
            set { if (value == (_cost == null)) _cost = value ? this.cost : default(int?); }
        }
        private bool ShouldSerializecost() { return costSpecified; }
        private void Resetcost() { costSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool goldSpecified
        {
            get { return _gold != null; }
            set { if (value == (_gold == null)) _gold = value ? this.gold : default(int?); }
        }
        private bool ShouldSerializegold() { return goldSpecified; }
        private void Resetgold() { goldSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified
        {
            get { return _diamond != null; }
            set { if (value == (_diamond == null)) _diamond = value ? this.diamond : default(int?); }
        }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// Tags 5 to 10 form three item/item_num pairs. Each half has its own presence flag, and
        /// nothing here requires that both halves of a pair be set together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_1
        {
            get { return _item_1 ?? default(int); }
            set { _item_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_1Specified
        {
            get { return _item_1 != null; }
            set { if (value == (_item_1 == null)) _item_1 = value ? this.item_1 : default(int?); }
        }
        private bool ShouldSerializeitem_1() { return item_1Specified; }
        private void Resetitem_1() { item_1Specified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_1
        {
            get { return _item_num_1 ?? default(int); }
            set { _item_num_1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_1Specified
        {
            get { return _item_num_1 != null; }
            set { if (value == (_item_num_1 == null)) _item_num_1 = value ? this.item_num_1 : default(int?); }
        }
        private bool ShouldSerializeitem_num_1() { return item_num_1Specified; }
        private void Resetitem_num_1() { item_num_1Specified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_2
        {
            get { return _item_2 ?? default(int); }
            set { _item_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_2Specified
        {
            get { return _item_2 != null; }
            set { if (value == (_item_2 == null)) _item_2 = value ? this.item_2 : default(int?); }
        }
        private bool ShouldSerializeitem_2() { return item_2Specified; }
        private void Resetitem_2() { item_2Specified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_2
        {
            get { return _item_num_2 ?? default(int); }
            set { _item_num_2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_2Specified
        {
            get { return _item_num_2 != null; }
            set { if (value == (_item_num_2 == null)) _item_num_2 = value ? this.item_num_2 : default(int?); }
        }
        private bool ShouldSerializeitem_num_2() { return item_num_2Specified; }
        private void Resetitem_num_2() { item_num_2Specified = false; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_3
        {
            get { return _item_3 ?? default(int); }
            set { _item_3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_3Specified
        {
            get { return _item_3 != null; }
            set { if (value == (_item_3 == null)) _item_3 = value ? this.item_3 : default(int?); }
        }
        private bool ShouldSerializeitem_3() { return item_3Specified; }
        private void Resetitem_3() { item_3Specified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_num_3
        {
            get { return _item_num_3 ?? default(int); }
            set { _item_num_3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool item_num_3Specified
        {
            get { return _item_num_3 != null; }
            set { if (value == (_item_num_3 == null)) _item_num_3 = value ? this.item_num_3 : default(int?); }
        }
        private bool ShouldSerializeitem_num_3() { return item_num_3Specified; }
        private void Resetitem_num_3() { item_num_3Specified = false; }
        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing false it can return null when
        /// nothing unknown was read, and with true it allocates the store into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional 64-bit entry_id under tag 1; an unset id reads as 0 and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CostGiftItemRequest")]
    [global::System.Serializable]
    public class CostGiftItemRequest : global::ProtoBuf.IExtensible
    {
        private long? _entry_id;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entry_idSpecified
        {
            get { return _entry_id != null; }
            // Same presence toggle as the int fields, using long?; switching presence on without a
            // prior value stores 0L.
            set { if (value == (_entry_id == null)) _entry_id = value ? this.entry_id : default(long?); }
        }
        private bool ShouldSerializeentry_id() { return entry_idSpecified; }
        private void Resetentry_id() { entry_idSpecified = false; }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a status enum with an optional nested RoleBuy message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CostGiftItemResponse")]
    [global::System.Serializable]
    public class CostGiftItemResponse : global::ProtoBuf.IExtensible
    {
        private ActivityResult? _result;
        private RoleBuy _role_buy;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityResult result
        {
            // When tag 1 was absent from the input, the getter reports ACTIVITY_SUCCESS rather
            // than the enum's zero value, so a missing result reads as success. resultSpecified
            // still reports false in that case.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // Turning presence on copies the getter's fallback, so an unset result becomes an
            // explicit ACTIVITY_SUCCESS that is then serialized.
            set { if (value == (_result == null)) _result = value ? this.result : default(ActivityResult?); }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        /// <summary>
        /// A reference field needs no Specified pair. Null means absent, and DefaultValue(null)
        /// tells the serializer that null is the value to skip, so only a non-null role_buy is
        /// written as a nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleBuy role_buy
        {
            get { return _role_buy; }
            set { _role_buy = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so its encoding is empty unless extension data has been stored on the
    /// instance.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetPaymentActStateRequest")]
    [global::System.Serializable]
    public class GetPaymentActStateRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two optional flags, each written as a 0 or 1 varint only when present; an absent flag reads
    /// as false.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetPaymentActStateResponse")]
    [global::System.Serializable]
    public class GetPaymentActStateResponse : global::ProtoBuf.IExtensible
    {
        private bool? _daily_recharge_gift;
        private bool? _overflow_gift;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"daily_recharge_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool daily_recharge_gift
        {
            get { return _daily_recharge_gift ?? default(bool); }
            set { _daily_recharge_gift = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool daily_recharge_giftSpecified
        {
            get { return _daily_recharge_gift != null; }
            // Setting daily_recharge_gift = false still marks it present and writes a 0. Only this
            // toggle or Reset returns it to absent.
            set { if (value == (_daily_recharge_gift == null)) _daily_recharge_gift = value ? this.daily_recharge_gift : default(bool?); }
        }
        private bool ShouldSerializedaily_recharge_gift() { return daily_recharge_giftSpecified; }
        private void Resetdaily_recharge_gift() { daily_recharge_giftSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"overflow_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool overflow_gift
        {
            get { return _overflow_gift ?? default(bool); }
            set { _overflow_gift = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool overflow_giftSpecified
        {
            get { return _overflow_gift != null; }
            set { if (value == (_overflow_gift == null)) _overflow_gift = value ? this.overflow_gift : default(bool?); }
        }
        private bool ShouldSerializeoverflow_gift() { return overflow_giftSpecified; }
        private void Resetoverflow_gift() { overflow_giftSpecified = false; }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Like the other fieldless request, it carries nothing beyond any stored extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetDailyRechargeGiftRequest")]
    [global::System.Serializable]
    public class GetDailyRechargeGiftRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes optional scalars (start, end, recharge_rmb) with two repeated message lists under tags
    /// 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetDailyRechargeGiftResponse")]
    [global::System.Serializable]
    public class GetDailyRechargeGiftResponse : global::ProtoBuf.IExtensible
    {
        private int? _start;
        private int? _end;
        /// <summary>
        /// A float? rather than an int?, matching the FixedSize encoding used on tag 5.
        /// </summary>
        private float? _recharge_rmb;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int start
        {
            get { return _start ?? default(int); }
            set { _start = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSpecified
        {
            get { return _start != null; }
            set { if (value == (_start == null)) _start = value ? this.start : default(int?); }
        }
        private bool ShouldSerializestart() { return startSpecified; }
        private void Resetstart() { startSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int end
        {
            get { return _end ?? default(int); }
            set { _end = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool endSpecified
        {
            get { return _end != null; }
            set { if (value == (_end == null)) _end = value ? this.end : default(int?); }
        }
        private bool ShouldSerializeend() { return endSpecified; }
        private void Resetend() { endSpecified = false; }

        /// <summary>
        /// Get-only and created empty, so the list is never null. Deserialization appends each
        /// incoming tag-3 entry, and an empty list writes nothing. Callers fill it with Add instead
        /// of assigning a new list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DailyRechargeItem> entrys { get; } = new global::System.Collections.Generic.List<DailyRechargeItem>();

        /// <summary>
        /// Repeated counterpart of the single role_buy on CostGiftItemResponse. It follows the same
        /// rules: never null, appended to on read, omitted when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleBuy> role_buy { get; } = new global::System.Collections.Generic.List<RoleBuy>();

        /// <summary>
        /// FixedSize makes the float a fixed 4-byte field instead of a varint, whatever its value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recharge_rmb", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float recharge_rmb
        {
            get { return _recharge_rmb ?? default(float); }
            set { _recharge_rmb = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recharge_rmbSpecified
        {
            get { return _recharge_rmb != null; }
            // As with the other toggles, enabling presence on an unset field stores 0f, which is
            // then written as four bytes.
            set { if (value == (_recharge_rmb == null)) _recharge_rmb = value ? this.recharge_rmb : default(float?); }
        }
        private bool ShouldSerializerecharge_rmb() { return recharge_rmbSpecified; }
        private void Resetrecharge_rmb() { recharge_rmbSpecified = false; }
        /// <summary>
        /// Any unknown tags, such as fields a newer peer adds to this response, are kept here and
        /// written back when the object is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
