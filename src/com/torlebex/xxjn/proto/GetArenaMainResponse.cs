/*
 * Describes a reply message as a protobuf-net contract with ten fields tagged 1 to 10: eight
 * optional integers, a repeated list of ArenaUnit messages and a nested SaveDefMatrixRequest. Each
 * integer keeps a nullable backing field. Its public property reads 0 when the field is absent,
 * and its Specified property reports or toggles presence. A private ShouldSerialize method lets
 * the serializer write only the fields that were set. The list is created once and exposed for
 * reading only, so it is filled in place. Undeclared tags are held in the extension object.
 */
using System.Collections.Generic;
namespace com.torlebex.xxjn.proto
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetArenaMainResponse")]
    public class GetArenaMainResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null in any of these nullable fields means the field was absent from the message or
        /// was cleared, which keeps presence separate from the value 0.
        /// </summary>
        private System.Nullable<int> _atkNum;
        private System.Nullable<int> _recoveryTime;
        private System.Nullable<int> _battlePower;
        private System.Nullable<int> _rankNo;
        /// <summary>
        /// Readonly and initialised here, so the list is never null and never replaced; repeated
        /// tag-5 entries are added to this same instance.
        /// </summary>
        private readonly System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ArenaUnit> _unit = new System.Collections.Generic.List<global::com.torlebex.xxjn.proto.ArenaUnit>();
        private global::com.torlebex.xxjn.proto.SaveDefMatrixRequest _defMatrix;
        private System.Nullable<int> _atkCd;
        private System.Nullable<int> _highestNo;
        private System.Nullable<int> _type;
        private System.Nullable<int> _title;
        
        /// <summary>
        /// Holds fields whose tags this class does not declare; it is created lazily through
        /// GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public GetArenaMainResponse() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"atkNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int atkNum {
            // Returns 0 when the field is absent, so check atkNumSpecified to tell a sent 0 from a
            // missing value.
            get { return _atkNum ?? default(int); }
            // Any assignment, even of 0, marks the field present, so it will be serialized.
            set { _atkNum = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool atkNumSpecified {
            get { return _atkNum != null; }
            // With _atkNum null, setting true stores the getter's 0. With _atkNum 7, setting false
            // clears it to null. Setting true on 7 or false on null does nothing.
            set { if (value == (_atkNum == null)) _atkNum = value ? atkNum : (int?)null; }
        }

        /// <summary>
        /// protobuf-net calls this ShouldSerialize method to skip tag 1 while it is absent, and
        /// ResetatkNum clears the field.
        /// </summary>
        private bool ShouldSerializeatkNum() { return atkNumSpecified; }
        private void ResetatkNum() { atkNumSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recoveryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int recoveryTime
        {
            get { return _recoveryTime ?? default(int); }
            set { _recoveryTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool recoveryTimeSpecified
        {
            get { return _recoveryTime != null; }
            set
            {
                // Same presence toggle as atkNumSpecified, applied to tag 2.
                if (value == (_recoveryTime == null)) _recoveryTime = value ? recoveryTime : (int?)null;
            }
        }
        private bool ShouldSerializerecoveryTime() { return recoveryTimeSpecified; }
        private void ResetrecoveryTime() { recoveryTimeSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battlePower
        {
            get { return _battlePower ?? default(int); }
            set { _battlePower = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool battlePowerSpecified
        {
            get { return _battlePower != null; }
            set
            {
                if (value == (_battlePower == null)) _battlePower = value ? battlePower : (int?)null;
            }
        }
        private bool ShouldSerializebattlePower() { return battlePowerSpecified; }
        private void ResetbattlePower() { battlePowerSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rankNo
        {
            get { return _rankNo ?? default(int); }
            set { _rankNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rankNoSpecified
        {
            get { return _rankNo != null; }
            set
            {
                if (value == (_rankNo == null)) _rankNo = value ? rankNo : (int?)null;
            }
        }
        private bool ShouldSerializerankNo() { return rankNoSpecified; }
        private void ResetrankNo() { rankNoSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(5, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::com.torlebex.xxjn.proto.ArenaUnit> unit { get { return this._unit; } }
        
        /// <summary>
        /// A reference field needs no Specified flag: null means tag 6 is absent, and
        /// DefaultValue(null) marks null as the value not to write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"defMatrix", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public global::com.torlebex.xxjn.proto.SaveDefMatrixRequest defMatrix
        {
            get { return _defMatrix; }
            set { _defMatrix = value; }
        }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"atkCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int atkCd
        {
            get { return _atkCd ?? default(int); }
            set { _atkCd = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool atkCdSpecified
        {
            get { return _atkCd != null; }
            set
            {
                if (value == (_atkCd == null)) _atkCd = value ? atkCd : (int?)null;
            }
        }
        private bool ShouldSerializeatkCd() { return atkCdSpecified; }
        private void ResetatkCd() { atkCdSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"highestNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int highestNo
        {
            get { return _highestNo ?? default(int); }
            set { _highestNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool highestNoSpecified
        {
            get { return _highestNo != null; }
            set
            {
                if (value == (_highestNo == null)) _highestNo = value ? highestNo : (int?)null;
            }
        }
        private bool ShouldSerializehighestNo() { return highestNoSpecified; }
        private void ResethighestNo() { highestNoSpecified = false; }
        
        /// <summary>
        /// Tag 9 here, while the request carries type under tag 1; each message numbers its own
        /// wire tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null)) _type = value ? type : (int?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title
        {
            get { return _title ?? default(int); }
            set { _title = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool titleSpecified
        {
            get { return _title != null; }
            set
            {
                // As with the other flags, setting titleSpecified to true on an absent title makes
                // it present with value 0.
                if (value == (_title == null)) _title = value ? title : (int?)null;
            }
        }
        private bool ShouldSerializetitle() { return titleSpecified; }
        private void Resettitle() { titleSpecified = false; }
        
        /// <summary>
        /// Implemented explicitly, so the extension store is reachable only through IExtensible;
        /// when createIfMissing is false, no store is created.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
