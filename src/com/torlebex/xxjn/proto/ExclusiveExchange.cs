/*
 * Declares protobuf-net message contracts: a response that carries start and end integers, a list
 * of ExclusiveExchangeItem records and two counter lists; a request that names one entry_id; a
 * response that returns an ActivityResult; and a request with no fields. Every scalar member
 * follows one pattern. A nullable backing field records whether the value is present, and the
 * public property reads a default when it is absent. An XSpecified property exposes and toggles
 * that presence, and the private ShouldSerializeX and ResetX methods let protobuf-net skip or
 * clear the member. Repeated members are read-only lists that the serializer fills in place. Each
 * class also keeps an extension slot, so unknown wire fields survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using com.torlebex.xxjn.proto;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Field numbers 1–5 are the wire identity of each member. Renaming a property is harmless, but
    /// changing or reusing a number breaks compatibility with peers that still use the old
    /// numbering.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetExclusiveExchangeResponse")]
    public class GetExclusiveExchangeResponse : IExtensible
    {
        /// <summary>
        /// A null value means the field was absent on the wire or was never assigned. This is the
        /// only way the message can tell "not sent" apart from an explicit 0.
        /// </summary>
        private int? _start;
        [ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = DataFormat.TwosComplement)]
        public int start
        {
            // Absence reads as 0, so callers who need to know whether start was actually sent must
            // check startSpecified rather than compare against 0.
            get { return _start ?? default(int); }
            // Any assignment, including 0, marks the field present. Setting start = 0 therefore
            // still writes the field, as tag 1 with value 0.
            set { _start = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSpecified
        {
            get { return _start != null; }
            // The body runs only when the requested state differs from the current one. For
            // example, with _start null, setting true evaluates true == true, so it stores
            // this.start, which reads 0. With _start = 5, setting true evaluates true == false, so
            // nothing changes and 5 is kept. Setting false when the value is 5 evaluates false ==
            // false, so the field is cleared to null.
            set { if (value == (_start==null)) _start = value ? this.start : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and calls it before writing tag 1.
        /// Returning false omits the field entirely, which is how an unset start stays absent for
        /// the receiver.
        /// </summary>
        private bool ShouldSerializestart() { return startSpecified; }
        /// <summary>
        /// protobuf-net also finds this method by name to reset the member. It goes through
        /// startSpecified, so the result is the same null state as a message that never contained
        /// the field.
        /// </summary>
        private void Resetstart() { startSpecified = false; }
        
        /// <summary>
        /// Tag 2 works the same way as start, including the 0-when-absent read and presence
        /// tracking through endSpecified. TwosComplement encoding means a negative end is still
        /// written as a full-width varint.
        /// </summary>
        private int? _end;
        [ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = DataFormat.TwosComplement)]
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
            set { if (value == (_end==null)) _end = value ? this.end : (int?)null; }
        }
        private bool ShouldSerializeend() { return endSpecified; }
        private void Resetend() { endSpecified = false; }
        
        /// <summary>
        /// The list is created with the object and has no setter, so it is never null.
        /// Deserialization appends each tag-3 element to it instead of replacing it. An empty list
        /// writes nothing, and reading a message with no tag-3 data leaves it empty.
        /// </summary>
        private readonly List<global::com.torlebex.xxjn.proto.ExclusiveExchangeItem> _entries = new List<global::com.torlebex.xxjn.proto.ExclusiveExchangeItem>();
        [ProtoMember(3, Name=@"entries", DataFormat = DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.ExclusiveExchangeItem> entries
        {
            get { return _entries; }
        }
        

        /// <summary>
        /// Tag 4 uses the same in-place list handling as entries. Elements are kept in wire order,
        /// and nothing here checks how they relate to entries or their limits.
        /// </summary>
        private readonly List<global::com.torlebex.xxjn.proto.RoleNum> _role_nums = new List<global::com.torlebex.xxjn.proto.RoleNum>();
        [ProtoMember(4, Name=@"role_nums", DataFormat = DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.RoleNum> role_nums
        {
            get { return _role_nums; }
        }
        

        /// <summary>
        /// Tag 5 is also an append-only list from the serializer's point of view. Reading into an
        /// instance that already holds server_nums adds the new elements after the existing ones
        /// instead of overwriting them.
        /// </summary>
        private readonly List<global::com.torlebex.xxjn.proto.MultiNum> _server_nums = new List<global::com.torlebex.xxjn.proto.MultiNum>();
        [ProtoMember(5, Name=@"server_nums", DataFormat = DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.MultiNum> server_nums
        {
            get { return _server_nums; }
        }
        
        /// <summary>
        /// This starts out null and stays null until protobuf-net meets an unknown field or a
        /// caller asks for the object with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation delegates to the library helper, which creates the
        /// extension object lazily through the ref parameter. It stores the unknown fields so they
        /// are written back out unchanged on re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Fields are laid out as an id (tag 1), four cost/cost_num pairs (tags 2–9), four
    /// reward/reward_num pairs (tags 10–17) and two limits (tags 18 and 19). Each one uses the same
    /// presence pattern, so an unused pair simply stays absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExclusiveExchangeItem")]
    public class ExclusiveExchangeItem : IExtensible
    {
        /// <summary>
        /// An absent id reads as 0, so idSpecified is the only reliable way to tell a missing id
        /// apart from an id of 0.
        /// </summary>
        private int? _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id==null)) _id = value ? this.id : (int?)null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }
        
        /// <summary>
        /// Each costN is paired with cost_numN by naming only. Nothing in this class checks that
        /// both members of a pair are set together, so either can be present without the other.
        /// </summary>
        private int? _cost1;
        [ProtoMember(2, IsRequired = false, Name=@"cost1", DataFormat = DataFormat.TwosComplement)]
        public int cost1
        {
            get { return _cost1 ?? default(int); }
            set { _cost1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost1Specified
        {
            get { return _cost1 != null; }
            set { if (value == (_cost1==null)) _cost1 = value ? this.cost1 : (int?)null; }
        }
        private bool ShouldSerializecost1() { return cost1Specified; }
        private void Resetcost1() { cost1Specified = false; }
        
        private int? _cost_num1;
        [ProtoMember(3, IsRequired = false, Name=@"cost_num1", DataFormat = DataFormat.TwosComplement)]
        public int cost_num1
        {
            get { return _cost_num1 ?? default(int); }
            set { _cost_num1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost_num1Specified
        {
            get { return _cost_num1 != null; }
            set { if (value == (_cost_num1==null)) _cost_num1 = value ? this.cost_num1 : (int?)null; }
        }
        private bool ShouldSerializecost_num1() { return cost_num1Specified; }
        private void Resetcost_num1() { cost_num1Specified = false; }
        
        /// <summary>
        /// Same presence handling as cost1. Setting cost2Specified = false drops the value, and
        /// cost2 then reads 0 again.
        /// </summary>
        private int? _cost2;
        [ProtoMember(4, IsRequired = false, Name=@"cost2", DataFormat = DataFormat.TwosComplement)]
        public int cost2
        {
            get { return _cost2 ?? default(int); }
            set { _cost2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost2Specified
        {
            get { return _cost2 != null; }
            set { if (value == (_cost2==null)) _cost2 = value ? this.cost2 : (int?)null; }
        }
        private bool ShouldSerializecost2() { return cost2Specified; }
        private void Resetcost2() { cost2Specified = false; }
        
        private int? _cost_num2;
        [ProtoMember(5, IsRequired = false, Name=@"cost_num2", DataFormat = DataFormat.TwosComplement)]
        public int cost_num2
        {
            get { return _cost_num2 ?? default(int); }
            set { _cost_num2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost_num2Specified
        {
            get { return _cost_num2 != null; }
            set { if (value == (_cost_num2==null)) _cost_num2 = value ? this.cost_num2 : (int?)null; }
        }
        private bool ShouldSerializecost_num2() { return cost_num2Specified; }
        private void Resetcost_num2() { cost_num2Specified = false; }
        
        /// <summary>
        /// The third cost pair uses tags 6 and 7. These numbers must stay adjacent to the other
        /// pairs' numbering as already deployed.
        /// </summary>
        private int? _cost3;
        [ProtoMember(6, IsRequired = false, Name=@"cost3", DataFormat = DataFormat.TwosComplement)]
        public int cost3
        {
            get { return _cost3 ?? default(int); }
            set { _cost3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost3Specified
        {
            get { return _cost3 != null; }
            set { if (value == (_cost3==null)) _cost3 = value ? this.cost3 : (int?)null; }
        }
        private bool ShouldSerializecost3() { return cost3Specified; }
        private void Resetcost3() { cost3Specified = false; }
        
        private int? _cost_num3;
        [ProtoMember(7, IsRequired = false, Name=@"cost_num3", DataFormat = DataFormat.TwosComplement)]
        public int cost_num3
        {
            get { return _cost_num3 ?? default(int); }
            set { _cost_num3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost_num3Specified
        {
            get { return _cost_num3 != null; }
            set { if (value == (_cost_num3==null)) _cost_num3 = value ? this.cost_num3 : (int?)null; }
        }
        private bool ShouldSerializecost_num3() { return cost_num3Specified; }
        private void Resetcost_num3() { cost_num3Specified = false; }
        
        private int? _cost4;
        [ProtoMember(8, IsRequired = false, Name=@"cost4", DataFormat = DataFormat.TwosComplement)]
        public int cost4
        {
            get { return _cost4 ?? default(int); }
            set { _cost4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost4Specified
        {
            get { return _cost4 != null; }
            set { if (value == (_cost4==null)) _cost4 = value ? this.cost4 : (int?)null; }
        }
        private bool ShouldSerializecost4() { return cost4Specified; }
        private void Resetcost4() { cost4Specified = false; }
        
        private int? _cost_num4;
        [ProtoMember(9, IsRequired = false, Name=@"cost_num4", DataFormat = DataFormat.TwosComplement)]
        public int cost_num4
        {
            get { return _cost_num4 ?? default(int); }
            set { _cost_num4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost_num4Specified
        {
            get { return _cost_num4 != null; }
            set { if (value == (_cost_num4==null)) _cost_num4 = value ? this.cost_num4 : (int?)null; }
        }
        private bool ShouldSerializecost_num4() { return cost_num4Specified; }
        private void Resetcost_num4() { cost_num4Specified = false; }
        
        /// <summary>
        /// The reward pairs mirror the cost pairs at tags 10–17, and each member is tracked for
        /// presence on its own.
        /// </summary>
        private int? _reward1;
        [ProtoMember(10, IsRequired = false, Name=@"reward1", DataFormat = DataFormat.TwosComplement)]
        public int reward1
        {
            get { return _reward1 ?? default(int); }
            set { _reward1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward1Specified
        {
            get { return _reward1 != null; }
            set { if (value == (_reward1==null)) _reward1 = value ? this.reward1 : (int?)null; }
        }
        private bool ShouldSerializereward1() { return reward1Specified; }
        private void Resetreward1() { reward1Specified = false; }
        
        private int? _reward_num1;
        [ProtoMember(11, IsRequired = false, Name=@"reward_num1", DataFormat = DataFormat.TwosComplement)]
        public int reward_num1
        {
            get { return _reward_num1 ?? default(int); }
            set { _reward_num1 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_num1Specified
        {
            get { return _reward_num1 != null; }
            set { if (value == (_reward_num1==null)) _reward_num1 = value ? this.reward_num1 : (int?)null; }
        }
        private bool ShouldSerializereward_num1() { return reward_num1Specified; }
        private void Resetreward_num1() { reward_num1Specified = false; }
        
        private int? _reward2;
        [ProtoMember(12, IsRequired = false, Name=@"reward2", DataFormat = DataFormat.TwosComplement)]
        public int reward2
        {
            get { return _reward2 ?? default(int); }
            set { _reward2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward2Specified
        {
            get { return _reward2 != null; }
            set { if (value == (_reward2==null)) _reward2 = value ? this.reward2 : (int?)null; }
        }
        private bool ShouldSerializereward2() { return reward2Specified; }
        private void Resetreward2() { reward2Specified = false; }
        
        private int? _reward_num2;
        [ProtoMember(13, IsRequired = false, Name=@"reward_num2", DataFormat = DataFormat.TwosComplement)]
        public int reward_num2
        {
            get { return _reward_num2 ?? default(int); }
            set { _reward_num2 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_num2Specified
        {
            get { return _reward_num2 != null; }
            set { if (value == (_reward_num2==null)) _reward_num2 = value ? this.reward_num2 : (int?)null; }
        }
        private bool ShouldSerializereward_num2() { return reward_num2Specified; }
        private void Resetreward_num2() { reward_num2Specified = false; }
        
        /// <summary>
        /// The third reward pair uses tags 14 and 15. An absent reward3 reads as 0, just like the
        /// other members.
        /// </summary>
        private int? _reward3;
        [ProtoMember(14, IsRequired = false, Name=@"reward3", DataFormat = DataFormat.TwosComplement)]
        public int reward3
        {
            get { return _reward3 ?? default(int); }
            set { _reward3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward3Specified
        {
            get { return _reward3 != null; }
            set { if (value == (_reward3==null)) _reward3 = value ? this.reward3 : (int?)null; }
        }
        private bool ShouldSerializereward3() { return reward3Specified; }
        private void Resetreward3() { reward3Specified = false; }
        
        private int? _reward_num3;
        [ProtoMember(15, IsRequired = false, Name=@"reward_num3", DataFormat = DataFormat.TwosComplement)]
        public int reward_num3
        {
            get { return _reward_num3 ?? default(int); }
            set { _reward_num3 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_num3Specified
        {
            get { return _reward_num3 != null; }
            set { if (value == (_reward_num3==null)) _reward_num3 = value ? this.reward_num3 : (int?)null; }
        }
        private bool ShouldSerializereward_num3() { return reward_num3Specified; }
        private void Resetreward_num3() { reward_num3Specified = false; }
        
        private int? _reward4;
        [ProtoMember(16, IsRequired = false, Name=@"reward4", DataFormat = DataFormat.TwosComplement)]
        public int reward4
        {
            get { return _reward4 ?? default(int); }
            set { _reward4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward4Specified
        {
            get { return _reward4 != null; }
            set { if (value == (_reward4==null)) _reward4 = value ? this.reward4 : (int?)null; }
        }
        private bool ShouldSerializereward4() { return reward4Specified; }
        private void Resetreward4() { reward4Specified = false; }
        
        private int? _reward_num4;
        [ProtoMember(17, IsRequired = false, Name=@"reward_num4", DataFormat = DataFormat.TwosComplement)]
        public int reward_num4
        {
            get { return _reward_num4 ?? default(int); }
            set { _reward_num4 = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_num4Specified
        {
            get { return _reward_num4 != null; }
            set { if (value == (_reward_num4==null)) _reward_num4 = value ? this.reward_num4 : (int?)null; }
        }
        private bool ShouldSerializereward_num4() { return reward_num4Specified; }
        private void Resetreward_num4() { reward_num4Specified = false; }
        
        /// <summary>
        /// Tag 18 is a plain optional integer. When absent it reads 0, so code comparing a count
        /// against it must check role_max_numSpecified first, or a missing limit will look like a
        /// limit of 0.
        /// </summary>
        private int? _role_max_num;
        [ProtoMember(18, IsRequired = false, Name=@"role_max_num", DataFormat = DataFormat.TwosComplement)]
        public int role_max_num
        {
            get { return _role_max_num ?? default(int); }
            set { _role_max_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_max_numSpecified
        {
            get { return _role_max_num != null; }
            set { if (value == (_role_max_num==null)) _role_max_num = value ? this.role_max_num : (int?)null; }
        }
        private bool ShouldSerializerole_max_num() { return role_max_numSpecified; }
        private void Resetrole_max_num() { role_max_numSpecified = false; }
        
        /// <summary>
        /// Tag 19 follows the same rule as role_max_num. An unset value reads 0, and
        /// server_max_numSpecified reports whether it was present.
        /// </summary>
        private int? _server_max_num;
        [ProtoMember(19, IsRequired = false, Name=@"server_max_num", DataFormat = DataFormat.TwosComplement)]
        public int server_max_num
        {
            get { return _server_max_num ?? default(int); }
            set { _server_max_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_max_numSpecified
        {
            get { return _server_max_num != null; }
            set { if (value == (_server_max_num==null)) _server_max_num = value ? this.server_max_num : (int?)null; }
        }
        private bool ShouldSerializeserver_max_num() { return server_max_numSpecified; }
        private void Resetserver_max_num() { server_max_numSpecified = false; }
        
        /// <summary>
        /// This extension slot belongs to the item alone, so unknown fields inside each list
        /// element are kept with that element and not with the enclosing response.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// This request carries a single optional integer at tag 1. If entry_id is never assigned, the
    /// encoded message is empty.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExclusiveExchangeItemRequest")]
    public class ExclusiveExchangeItemRequest : IExtensible
    {
        /// <summary>
        /// A null here means no entry was named. The entry_id getter then returns 0, so
        /// entry_idSpecified is how a reader can tell that case apart from an explicit 0.
        /// </summary>
        private int? _entry_id;
        [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
        public int entry_id
        {
            get { return _entry_id ?? default(int); }
            set { _entry_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool entry_idSpecified
        {
            get { return _entry_id != null; }
            // Setting entry_idSpecified = true on an unset request stores 0 and makes the field
            // present, so a 0 entry_id is then sent explicitly.
            set { if (value == (_entry_id==null)) _entry_id = value ? this.entry_id : (int?)null; }
        }
        private bool ShouldSerializeentry_id() { return entry_idSpecified; }
        private void Resetentry_id() { entry_idSpecified = false; }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// This response holds only an optional ActivityResult at tag 1, written as a varint of the
    /// enum value.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ExclusiveExchangeItemResponse")]
    public class ExclusiveExchangeItemResponse : IExtensible
    {
        /// <summary>
        /// The enum is wrapped in a nullable type so that "result not sent" can be told apart from
        /// a result that was sent with the success value.
        /// </summary>
        private global::com.torlebex.xxjn.proto.ActivityResult? _result;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public global::com.torlebex.xxjn.proto.ActivityResult result
        {
            // An absent result reads as ACTIVITY_SUCCESS, not as the enum's numeric zero. A
            // response with no tag 1 therefore looks successful unless resultSpecified is checked.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // The presence toggle matches the integer members. Setting it true on an absent field
            // stores ACTIVITY_SUCCESS, because it copies the current getter value, and setting it
            // false clears the field back to null.
            set { if (value == (_result==null)) _result = value ? this.result : (global::com.torlebex.xxjn.proto.ActivityResult?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// This message declares no fields, so it encodes to zero bytes unless unknown fields were
    /// captured in its extension object.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GetActRechargeRankRequest")]
    public class GetActRechargeRankRequest : IExtensible
    {
        
        /// <summary>
        /// Even with no declared members, this slot still keeps any unknown fields read into the
        /// request, so re-serializing it passes them along.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
