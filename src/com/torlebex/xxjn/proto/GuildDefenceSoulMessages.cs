/*
 * Declares protobuf-net message contracts for guild defence souls. Each scalar field follows one
 * pattern: a nullable backing field records whether a value is present, a getter returns a default
 * when it is absent, and a Specified flag plus ShouldSerialize/Reset methods let protobuf-net
 * write only present values. Repeated fields are read-only lists that are always present and
 * filled in place. The classes named as requests each carry a single id (guild_id or pid). The
 * responses return DefenceSoul lists, optional numbers and a Result code, and AttackRole groups
 * AttackSoul entries under one role.
 */
namespace com.torlebex.xxjn.proto {
    /// <summary>
    /// Message naming one role by id and name and listing its AttackSoul entries; the contract Name
    /// sets the message name used in the proto schema rather than the C# class name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttackRole")]
    public class AttackRole : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor and then assigns
        /// each field it reads from the stream.
        /// </summary>
        public AttackRole() {}
        
        /// <summary>
        /// Null means field 1 is absent, which is kept apart from an explicit 0 so that absence
        /// survives a round trip.
        /// </summary>
        private long? _role_id;
        /// <summary>
        /// The number 1 is the wire tag, so renaming the property is harmless but changing the
        /// number breaks compatibility with existing data; TwosComplement writes a plain varint, so
        /// a negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long role_id
        {
            // Reading an absent id yields 0, so this getter alone cannot tell "unset" from "set to
            // 0"; check role_idSpecified for that.
            get { return _role_id ?? default(long); }
            set { _role_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_idSpecified {
          get { return _role_id != null; }
          // The setter only acts when the requested state differs from the current one. Example:
          // with _role_id null, setting true assigns this.role_id, which is 0, so 0 becomes
          // present and is serialized. Setting false on a present value clears it to null, and
          // setting true again while a value is present leaves it unchanged.
          set { if (value == (_role_id == null)) _role_id = value ? this.role_id : (long?)null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find these methods by the ShouldSerialize/Reset
        /// name pattern even though they are private; Reset returns the field to absent rather than
        /// to 0.
        /// </summary>
        private bool ShouldSerializerole_id() { return role_idSpecified; }
        private void Resetrole_id() { role_idSpecified = false; }
        
        private string _role_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string role_name
        {
            // An absent name reads as "" but stays unspecified. Assigning null makes it absent
            // again, while assigning "" makes it present, so an empty string is written on the
            // wire.
            get { return _role_name ?? ""; }
            set { _role_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool role_nameSpecified {
          get { return _role_name != null; }
          // Same state-change rule as role_idSpecified: turning the flag on for an absent name
          // stores "", and turning it off stores null.
          set { if (value == (_role_name == null)) _role_name = value ? this.role_name : null; }
        }
        private bool ShouldSerializerole_name() { return role_nameSpecified; }
        private void Resetrole_name() { role_nameSpecified = false; }
        
        /// <summary>
        /// Repeated field 3 has no presence flag. The list instance is never replaced, so
        /// deserializing appends to whatever is already in it, and an empty list writes nothing.
        /// Callers change the contents through the getter directly.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AttackSoul> _souls = new global::System.Collections.Generic.List<AttackSoul>();
        [global::ProtoBuf.ProtoMember(3, Name = @"souls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttackSoul> souls {
        get { return _souls; }
        }

        /// <summary>
        /// Holds fields whose tags this contract does not declare, so a message read and written
        /// back keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this can return null when no unknown fields were seen; with
        /// true it creates and stores the holder on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying only the guild id (field 1); an unset id is not written and reads as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGuildDefenceSoulsRequest")]
    public class GetGuildDefenceSoulsRequest : global::ProtoBuf.IExtensible
    {
        public GetGuildDefenceSoulsRequest() {}
        
        private long? _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guild_idSpecified {
          get { return _guild_id != null; }
          set { if (value == (_guild_id == null)) _guild_id = value ? this.guild_id : (long?)null; }
        }
        private bool ShouldSerializeguild_id() { return guild_idSpecified; }
        private void Resetguild_id() { guild_idSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with two DefenceSoul lists, the guild's name, icon and crystal count, a
    /// self_crystal count and a Result code, using tags 1 through 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGuildDefenceSoulsResponse")]
    public class GetGuildDefenceSoulsResponse : global::ProtoBuf.IExtensible
    {
        public GetGuildDefenceSoulsResponse() {}
        /// <summary>
        /// Repeated field 1. Like every list here it is filled in place during deserialization and
        /// omitted from the output when empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DefenceSoul> _defence_soul = new global::System.Collections.Generic.List<DefenceSoul>();
        [global::ProtoBuf.ProtoMember(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefenceSoul> defence_soul {
        get { return _defence_soul; }
        }
        /// <summary>
        /// Second repeated field of the same element type, kept apart from defence_soul only by its
        /// tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DefenceSoul> _self_end_soul = new global::System.Collections.Generic.List<DefenceSoul>();
        [global::ProtoBuf.ProtoMember(2, Name = @"self_end_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefenceSoul> self_end_soul {
        get { return _self_end_soul; }
        }

        private string _guild_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild_name
        {
            // An absent guild_name reads as "", so check guild_nameSpecified to tell a missing
            // name from an empty one.
            get { return _guild_name ?? ""; }
            set { _guild_name = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guild_nameSpecified {
          get { return _guild_name != null; }
          set { if (value == (_guild_name == null)) _guild_name = value ? this.guild_name : null; }
        }
        private bool ShouldSerializeguild_name() { return guild_nameSpecified; }
        private void Resetguild_name() { guild_nameSpecified = false; }
        
        /// <summary>
        /// int? is written as a 32-bit varint with tag 4; a negative value still takes ten bytes
        /// because int32 sign-extends to 64 bits on the wire.
        /// </summary>
        private int? _guild_icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"guild_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guild_icon
        {
            // Absent reads as 0, which is indistinguishable from an explicit 0 unless
            // guild_iconSpecified is checked.
            get { return _guild_icon ?? default(int); }
            set { _guild_icon = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guild_iconSpecified {
          get { return _guild_icon != null; }
          set { if (value == (_guild_icon == null)) _guild_icon = value ? this.guild_icon : (int?)null; }
        }
        private bool ShouldSerializeguild_icon() { return guild_iconSpecified; }
        private void Resetguild_icon() { guild_iconSpecified = false; }

        /// <summary>
        /// Field 5 uses the same nullable pattern; reading it while absent yields 0.
        /// </summary>
        private int? _guild_crystal;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"guild_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guild_crystal
        {
            get { return _guild_crystal ?? default(int); }
            set { _guild_crystal = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guild_crystalSpecified {
          get { return _guild_crystal != null; }
          set { if (value == (_guild_crystal == null)) _guild_crystal = value ? this.guild_crystal : (int?)null; }
        }
        private bool ShouldSerializeguild_crystal() { return guild_crystalSpecified; }
        private void Resetguild_crystal() { guild_crystalSpecified = false; }
        
        /// <summary>
        /// Field 6 is separate from guild_crystal at tag 5; both share the same nullable pattern.
        /// </summary>
        private int? _self_crystal;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"self_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int self_crystal
        {
            get { return _self_crystal ?? default(int); }
            set { _self_crystal = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool self_crystalSpecified {
          get { return _self_crystal != null; }
          set { if (value == (_self_crystal == null)) _self_crystal = value ? this.self_crystal : (int?)null; }
        }
        private bool ShouldSerializeself_crystal() { return self_crystalSpecified; }
        private void Resetself_crystal() { self_crystalSpecified = false; }

        /// <summary>
        /// The enum is stored as nullable so that a response lacking field 7 can be recognised as
        /// such.
        /// </summary>
        private global::com.torlebex.xxjn.proto.Result? _result;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::com.torlebex.xxjn.proto.Result result
        {
            // An absent result reads as Result.SUCCESS. A message that never set field 7 therefore
            // looks successful through this getter; resultSpecified is the only way to tell.
            get { return _result ?? global::com.torlebex.xxjn.proto.Result.SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified {
          get { return _result != null; }
          // Setting the flag on an absent result stores SUCCESS explicitly, and from then on the
          // value is written to the wire.
          set { if (value == (_result == null)) _result = value ? this.result : (global::com.torlebex.xxjn.proto.Result?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying a single pid at tag 1; unset pid is omitted and reads as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddDefenceSoulRequest")]
    public class AddDefenceSoulRequest : global::ProtoBuf.IExtensible
    {
        public AddDefenceSoulRequest() {}
        
        private long? _pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pidSpecified {
          get { return _pid != null; }
          set { if (value == (_pid == null)) _pid = value ? this.pid : (long?)null; }
        }
        private bool ShouldSerializepid() { return pidSpecified; }
        private void Resetpid() { pidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response returning a DefenceSoul list and a Result code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddDefenceSoulResponse")]
    public class AddDefenceSoulResponse : global::ProtoBuf.IExtensible
    {
        public AddDefenceSoulResponse() {}
        
        private readonly global::System.Collections.Generic.List<DefenceSoul> _defence_soul = new global::System.Collections.Generic.List<DefenceSoul>();
        [global::ProtoBuf.ProtoMember(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefenceSoul> defence_soul {
        get { return _defence_soul; }
        }

        /// <summary>
        /// Tag numbers are scoped per message, so result uses tag 2 here but tag 7 in
        /// GetGuildDefenceSoulsResponse; each class must use its own numbering.
        /// </summary>
        private global::com.torlebex.xxjn.proto.Result? _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::com.torlebex.xxjn.proto.Result result
        {
            // As elsewhere, an absent result reads as SUCCESS.
            get { return _result ?? global::com.torlebex.xxjn.proto.Result.SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified {
          get { return _result != null; }
          set { if (value == (_result == null)) _result = value ? this.result : (global::com.torlebex.xxjn.proto.Result?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with the same single-field shape as AddDefenceSoulRequest: pid at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CancelDefenceSoulRequest")]
    public class CancelDefenceSoulRequest : global::ProtoBuf.IExtensible
    {
        public CancelDefenceSoulRequest() {}
        
        private long? _pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pidSpecified {
          get { return _pid != null; }
          set { if (value == (_pid == null)) _pid = value ? this.pid : (long?)null; }
        }
        private bool ShouldSerializepid() { return pidSpecified; }
        private void Resetpid() { pidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response combining a DefenceSoul list (tag 1), an optional reward_gold (tag 2) and a Result
    /// (tag 3).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CancelDefenceSoulResponse")]
    public class CancelDefenceSoulResponse : global::ProtoBuf.IExtensible
    {
        public CancelDefenceSoulResponse() {}
        
        private readonly global::System.Collections.Generic.List<DefenceSoul> _defence_soul = new global::System.Collections.Generic.List<DefenceSoul>();
        [global::ProtoBuf.ProtoMember(1, Name = @"defence_soul", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefenceSoul> defence_soul {
        get { return _defence_soul; }
        }
        
        /// <summary>
        /// reward_gold absent reads as 0; reward_goldSpecified separates a missing amount from an
        /// explicit 0.
        /// </summary>
        private int? _reward_gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_gold
        {
            get { return _reward_gold ?? default(int); }
            set { _reward_gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_goldSpecified {
          get { return _reward_gold != null; }
          // Turning the flag on while absent stores 0 as a present value; turning it off clears
          // it.
          set { if (value == (_reward_gold == null)) _reward_gold = value ? this.reward_gold : (int?)null; }
        }
        private bool ShouldSerializereward_gold() { return reward_goldSpecified; }
        private void Resetreward_gold() { reward_goldSpecified = false; }
        
        private global::com.torlebex.xxjn.proto.Result? _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::com.torlebex.xxjn.proto.Result result
        {
            // Absent result reads as SUCCESS; check resultSpecified before trusting it.
            get { return _result ?? global::com.torlebex.xxjn.proto.Result.SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified {
          get { return _result != null; }
          set { if (value == (_result == null)) _result = value ? this.result : (global::com.torlebex.xxjn.proto.Result?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request holding only pid at tag 1, following the same presence rules as the other pid
    /// requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRewardDefenceSoulRequest")]
    public class GetRewardDefenceSoulRequest : global::ProtoBuf.IExtensible
    {
        public GetRewardDefenceSoulRequest() {}
        
        private long? _pid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long pid
        {
            get { return _pid ?? default(long); }
            set { _pid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pidSpecified {
          get { return _pid != null; }
          set { if (value == (_pid == null)) _pid = value ? this.pid : (long?)null; }
        }
        private bool ShouldSerializepid() { return pidSpecified; }
        private void Resetpid() { pidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response with reward_gold at tag 1 and result at tag 2, with no list fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRewardDefenceSoulResponse")]
    public class GetRewardDefenceSoulResponse : global::ProtoBuf.IExtensible
    {
        public GetRewardDefenceSoulResponse() {}
        
        /// <summary>
        /// Note that reward_gold sits at tag 1 here but at tag 2 in CancelDefenceSoulResponse.
        /// </summary>
        private int? _reward_gold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_gold
        {
            get { return _reward_gold ?? default(int); }
            set { _reward_gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reward_goldSpecified {
          get { return _reward_gold != null; }
          set { if (value == (_reward_gold == null)) _reward_gold = value ? this.reward_gold : (int?)null; }
        }
        private bool ShouldSerializereward_gold() { return reward_goldSpecified; }
        private void Resetreward_gold() { reward_goldSpecified = false; }
        
        private global::com.torlebex.xxjn.proto.Result? _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::com.torlebex.xxjn.proto.Result result
        {
            // A response without field 2 reads as SUCCESS.
            get { return _result ?? global::com.torlebex.xxjn.proto.Result.SUCCESS; }
            set { _result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool resultSpecified {
          get { return _result != null; }
          set { if (value == (_result == null)) _result = value ? this.result : (global::com.torlebex.xxjn.proto.Result?)null; }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request with only guild_id at tag 1, the same shape as GetGuildDefenceSoulsRequest, though
    /// it is a distinct message type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReadyWarRequest")]
    public class ReadyWarRequest : global::ProtoBuf.IExtensible
    {
        public ReadyWarRequest() {}
        
        private long? _guild_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long guild_id
        {
            get { return _guild_id ?? default(long); }
            set { _guild_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool guild_idSpecified {
          get { return _guild_id != null; }
          set { if (value == (_guild_id == null)) _guild_id = value ? this.guild_id : (long?)null; }
        }
        private bool ShouldSerializeguild_id() { return guild_idSpecified; }
        private void Resetguild_id() { guild_idSpecified = false; }

        /// <summary>
        /// Unknown fields received in this request are kept here for re-serialization, as in every
        /// class in this file.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
