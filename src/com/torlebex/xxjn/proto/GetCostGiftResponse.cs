/*
 * Defines a protobuf-net message with three optional int fields and two repeated message lists.
 * Each optional int sits in a nullable backing field, so an unset field can be told apart from one
 * explicitly set to 0. When writing, protobuf-net calls the ShouldSerialize methods to skip unset
 * fields, and it calls the Reset methods to clear them. The lists are created once and never
 * replaced, so deserializing appends to whatever they already hold. Unknown fields are kept in the
 * extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCostGiftResponse")]
    public partial class GetCostGiftResponse : global::ProtoBuf.IExtensible
    {
        public GetCostGiftResponse() {}
        
        private int? _start = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int start
        {
            // An unset start reads as 0, so check startSpecified to tell an absent value from an
            // explicit 0.
            get { return _start ?? default(int); }
            set { _start = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool startSpecified
        {
            get { return _start != null; }
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // startSpecified = true on an unset field stores 0 (the getter's default), which
                // is then serialized. Setting it to false clears any value, and setting true on an
                // already-set field keeps its value.
                if (value == (_start == null)) _start = value ? start : (int?)null;
            }
        }
        private bool ShouldSerializestart() => startSpecified;
        
        private void Resetstart() => startSpecified = false;
        
        private int? _end = null;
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
            set
            {
                if (value == (_end == null)) _end = value ? end : (int?)null;
            }
        }
        private bool ShouldSerializeend() => endSpecified;
        
        private void Resetend() => endSpecified = false;
        
        /// <summary>
        /// The list is readonly and has no setter, so callers add to it or clear it in place. An
        /// empty list writes no field 3 entries.
        /// </summary>
        private readonly List<global::com.torlebex.xxjn.proto.CostGiftItem> _entrys = new List<global::com.torlebex.xxjn.proto.CostGiftItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.CostGiftItem> entrys
        {
            get { return _entrys; }
        }
            
        /// <summary>
        /// Same in-place rule as entrys: role_buy entries are written as repeated field 4, and
        /// nothing is written when the list is empty.
        /// </summary>
        private readonly List<global::com.torlebex.xxjn.proto.RoleBuy> _role_buy = new List<global::com.torlebex.xxjn.proto.RoleBuy>();
        [global::ProtoBuf.ProtoMember(4, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.RoleBuy> role_buy
        {
            get { return _role_buy; }
        }
            
        /// <summary>
        /// Follows the same nullable pattern as start: unset reads as 0 and is left out on write
        /// until a value is assigned.
        /// </summary>
        private int? _cost_diamond = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cost_diamond
        {
            get { return _cost_diamond ?? default(int); }
            set { _cost_diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cost_diamondSpecified
        {
            get { return _cost_diamond != null; }
            set
            {
                if (value == (_cost_diamond == null)) _cost_diamond = value ? cost_diamond : (int?)null;
            }
        }
        private bool ShouldSerializecost_diamond() => cost_diamondSpecified;
        
        private void Resetcost_diamond() => cost_diamondSpecified = false;
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        
    }
    
}
