#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Serializable also lets .NET runtime serialization use the type. The ProtoContract name is
    /// how protobuf-net refers to this message, so renaming the class alone leaves that name
    /// unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheRoler")]
    public class CacheRoler : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance through this constructor before reading fields. A
        /// decoded object therefore starts with every field absent, the list empty and no extension
        /// data.
        /// </summary>
        public CacheRoler() {}

        /// <summary>
        /// A null here means tag 1 is absent. A stored 0 counts as present and gets written, which
        /// is a difference a plain int field cannot express.
        /// </summary>
        private int? _arenaScore;
        /// <summary>
        /// TwosComplement writes a plain varint: 100 takes one byte, 300 takes two, and any
        /// negative value takes ten. Reading an absent score gives 0, so code that must tell
        /// never-sent from sent-as-0 has to test arenaScoreSpecified. Writing any value, 0
        /// included, marks the field present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int arenaScore { get { return _arenaScore ?? default(int); } set { _arenaScore = value; } }
        /// <summary>
        /// XmlIgnore keeps the presence flag out of XML, and Browsable(false) hides it from
        /// property grids. Its setter acts only when presence would change. Setting true on an
        /// absent field stores the getter's fallback 0. Setting false on a field holding 7 drops it
        /// to null. Setting true again on 7 does nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool arenaScoreSpecified { get { return _arenaScore != null; } set { if (value == (_arenaScore == null)) _arenaScore = value ? this.arenaScore : (int?)null; } }
        /// <summary>
        /// protobuf-net calls this before writing tag 1 and skips the field when it returns false,
        /// so an absent score adds no bytes.
        /// </summary>
        private bool ShouldSerializearenaScore() { return arenaScoreSpecified; }
        /// <summary>
        /// Clears presence through the Specified setter. After this, arenaScore reads 0 and tag 1
        /// is not written.
        /// </summary>
        private void ResetarenaScore() { arenaScoreSpecified = false; }

        private int? _avatarId;
        /// <summary>
        /// Writing avatarId = other.avatarId marks this field present even when other lacked tag 2
        /// and reported 0. Copy avatarIdSpecified afterwards to carry absence over as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int avatarId { get { return _avatarId ?? default(int); } set { _avatarId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool avatarIdSpecified { get { return _avatarId != null; } set { if (value == (_avatarId == null)) _avatarId = value ? this.avatarId : (int?)null; } }
        private bool ShouldSerializeavatarId() { return avatarIdSpecified; }
        private void ResetavatarId() { avatarIdSpecified = false; }

        private int? _battle_power;
        /// <summary>
        /// The Name string is only the field's label in a schema, and the wire carries tag 3.
        /// Renaming the property keeps old data readable, but changing the tag would not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battle_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_power { get { return _battle_power ?? default(int); } set { _battle_power = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool battle_powerSpecified { get { return _battle_power != null; } set { if (value == (_battle_power == null)) _battle_power = value ? this.battle_power : (int?)null; } }
        private bool ShouldSerializebattle_power() { return battle_powerSpecified; }
        private void Resetbattle_power() { battle_powerSpecified = false; }

        private int? _change_names;
        /// <summary>
        /// IsRequired = false means a message without tag 4 decodes without error and leaves
        /// change_names absent, reading 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"change_names", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int change_names { get { return _change_names ?? default(int); } set { _change_names = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool change_namesSpecified { get { return _change_names != null; } set { if (value == (_change_names == null)) _change_names = value ? this.change_names : (int?)null; } }
        private bool ShouldSerializechange_names() { return change_namesSpecified; }
        private void Resetchange_names() { change_namesSpecified = false; }

        /// <summary>
        /// If tag 5 appears more than once in the input, the last occurrence wins, as for any
        /// protobuf scalar.
        /// </summary>
        private int? _diamond;
        /// <summary>
        /// Worked value: diamond = -1 is stored as -1 and written as a ten-byte varint, while
        /// diamond = 1 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond { get { return _diamond ?? default(int); } set { _diamond = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified { get { return _diamond != null; } set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; } }
        private bool ShouldSerializediamond() { return diamondSpecified; }
        private void Resetdiamond() { diamondSpecified = false; }

        /// <summary>
        /// No range is enforced on any of these ints. Negative and maximum values pass through the
        /// getter, the setter and the wire unchanged.
        /// </summary>
        private int? _elem;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int elem { get { return _elem ?? default(int); } set { _elem = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool elemSpecified { get { return _elem != null; } set { if (value == (_elem == null)) _elem = value ? this.elem : (int?)null; } }
        private bool ShouldSerializeelem() { return elemSpecified; }
        private void Resetelem() { elemSpecified = false; }

        /// <summary>
        /// energy and energyBuyNum each carry their own presence, so a message may set one and
        /// leave the other absent. Code that reads both should test each Specified flag.
        /// </summary>
        private int? _energy;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energy { get { return _energy ?? default(int); } set { _energy = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool energySpecified { get { return _energy != null; } set { if (value == (_energy == null)) _energy = value ? this.energy : (int?)null; } }
        private bool ShouldSerializeenergy() { return energySpecified; }
        private void Resetenergy() { energySpecified = false; }

        private int? _energyBuyNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"energyBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energyBuyNum { get { return _energyBuyNum ?? default(int); } set { _energyBuyNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool energyBuyNumSpecified { get { return _energyBuyNum != null; } set { if (value == (_energyBuyNum == null)) _energyBuyNum = value ? this.energyBuyNum : (int?)null; } }
        private bool ShouldSerializeenergyBuyNum() { return energyBuyNumSpecified; }
        private void ResetenergyBuyNum() { energyBuyNumSpecified = false; }

        private int? _event_double_drop_num;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"event_double_drop_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_double_drop_num { get { return _event_double_drop_num ?? default(int); } set { _event_double_drop_num = value; } }
        /// <summary>
        /// Each Specified flag is a null test on its own backing field. It reflects only the last
        /// assignment or decode of that tag.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool event_double_drop_numSpecified { get { return _event_double_drop_num != null; } set { if (value == (_event_double_drop_num == null)) _event_double_drop_num = value ? this.event_double_drop_num : (int?)null; } }
        private bool ShouldSerializeevent_double_drop_num() { return event_double_drop_numSpecified; }
        private void Resetevent_double_drop_num() { event_double_drop_numSpecified = false; }

        private int? _event_double_drop_today_buy_num;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"event_double_drop_today_buy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int event_double_drop_today_buy_num { get { return _event_double_drop_today_buy_num ?? default(int); } set { _event_double_drop_today_buy_num = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool event_double_drop_today_buy_numSpecified { get { return _event_double_drop_today_buy_num != null; } set { if (value == (_event_double_drop_today_buy_num == null)) _event_double_drop_today_buy_num = value ? this.event_double_drop_today_buy_num : (int?)null; } }
        private bool ShouldSerializeevent_double_drop_today_buy_num() { return event_double_drop_today_buy_numSpecified; }
        private void Resetevent_double_drop_today_buy_num() { event_double_drop_today_buy_numSpecified = false; }

        /// <summary>
        /// Unlike the scalar fields, tag 11 gets its presence from the reference itself: null means
        /// absent. There is no Specified or ShouldSerialize pair for it.
        /// </summary>
        private ExchangeCodeState _exchange_code_is_open = null;
        /// <summary>
        /// DefaultValue(null) marks null as the value that needs no bytes, so assigning null
        /// removes tag 11 from the next encode. The getter hands out the stored reference, so
        /// changes made through it alter this message directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"exchange_code_is_open", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExchangeCodeState exchange_code_is_open { get { return _exchange_code_is_open; } set { _exchange_code_is_open = value; } }

        private int? _exp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp { get { return _exp ?? default(int); } set { _exp = value; } }
        /// <summary>
        /// expSpecified = true on an absent field stores 0. That 0 is then written as tag 12: a
        /// one-byte key plus a one-byte zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool expSpecified { get { return _exp != null; } set { if (value == (_exp == null)) _exp = value ? this.exp : (int?)null; } }
        private bool ShouldSerializeexp() { return expSpecified; }
        private void Resetexp() { expSpecified = false; }

        private int? _fashion;
        /// <summary>
        /// Tag 13 is still below 16, so its key takes one byte. The value adds one to five bytes
        /// for non-negative ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"fashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fashion { get { return _fashion ?? default(int); } set { _fashion = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool fashionSpecified { get { return _fashion != null; } set { if (value == (_fashion == null)) _fashion = value ? this.fashion : (int?)null; } }
        private bool ShouldSerializefashion() { return fashionSpecified; }
        private void Resetfashion() { fashionSpecified = false; }

        private int? _fist_money;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"fist_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fist_money { get { return _fist_money ?? default(int); } set { _fist_money = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool fist_moneySpecified { get { return _fist_money != null; } set { if (value == (_fist_money == null)) _fist_money = value ? this.fist_money : (int?)null; } }
        private bool ShouldSerializefist_money() { return fist_moneySpecified; }
        private void Resetfist_money() { fist_moneySpecified = false; }

        private int? _fist_money_max;
        /// <summary>
        /// fist_money and fist_money_max are stored and written independently. Nothing here checks
        /// one against the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fist_money_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fist_money_max { get { return _fist_money_max ?? default(int); } set { _fist_money_max = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool fist_money_maxSpecified { get { return _fist_money_max != null; } set { if (value == (_fist_money_max == null)) _fist_money_max = value ? this.fist_money_max : (int?)null; } }
        private bool ShouldSerializefist_money_max() { return fist_money_maxSpecified; }
        private void Resetfist_money_max() { fist_money_maxSpecified = false; }

        private int? _gold;
        /// <summary>
        /// Tag 16 is the first whose key needs two bytes. (16 &lt;&lt; 3) | 0 = 128, which as a
        /// varint is 0x80 0x01, while tag 15 gives 120 and fits in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold { get { return _gold ?? default(int); } set { _gold = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool goldSpecified { get { return _gold != null; } set { if (value == (_gold == null)) _gold = value ? this.gold : (int?)null; } }
        /// <summary>
        /// With gold absent this returns false, so protobuf-net emits neither the two-byte key nor
        /// a value.
        /// </summary>
        private bool ShouldSerializegold() { return goldSpecified; }
        private void Resetgold() { goldSpecified = false; }

        private int? _goldBuyNum;
        /// <summary>
        /// goldBuyNum and every later tag pay that second key byte whenever they are present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"goldBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goldBuyNum { get { return _goldBuyNum ?? default(int); } set { _goldBuyNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool goldBuyNumSpecified { get { return _goldBuyNum != null; } set { if (value == (_goldBuyNum == null)) _goldBuyNum = value ? this.goldBuyNum : (int?)null; } }
        private bool ShouldSerializegoldBuyNum() { return goldBuyNumSpecified; }
        private void ResetgoldBuyNum() { goldBuyNumSpecified = false; }

        private int? _gundamMetal;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"gundamMetal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gundamMetal { get { return _gundamMetal ?? default(int); } set { _gundamMetal = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool gundamMetalSpecified { get { return _gundamMetal != null; } set { if (value == (_gundamMetal == null)) _gundamMetal = value ? this.gundamMetal : (int?)null; } }
        /// <summary>
        /// Reset and ShouldSerialize are private, and protobuf-net and component-model tools find
        /// them by name. Renaming a property therefore means renaming both of its helpers too.
        /// </summary>
        private bool ShouldSerializegundamMetal() { return gundamMetalSpecified; }
        private void ResetgundamMetal() { gundamMetalSpecified = false; }

        private int? _headframe;
        /// <summary>
        /// A decoded message in which tag 19 carried 0 reports headframeSpecified true and
        /// headframe 0. One where tag 19 was missing reports false and 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"headframe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int headframe { get { return _headframe ?? default(int); } set { _headframe = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool headframeSpecified { get { return _headframe != null; } set { if (value == (_headframe == null)) _headframe = value ? this.headframe : (int?)null; } }
        private bool ShouldSerializeheadframe() { return headframeSpecified; }
        private void Resetheadframe() { headframeSpecified = false; }

        private int? _is_active;
        /// <summary>
        /// This field is an int, so any value round-trips, not only 0 and 1. Absence reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_active { get { return _is_active ?? default(int); } set { _is_active = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool is_activeSpecified { get { return _is_active != null; } set { if (value == (_is_active == null)) _is_active = value ? this.is_active : (int?)null; } }
        private bool ShouldSerializeis_active() { return is_activeSpecified; }
        private void Resetis_active() { is_activeSpecified = false; }

        /// <summary>
        /// bool? gives three states: absent, present false and present true. Only the absent state
        /// leaves tag 21 off the wire.
        /// </summary>
        private bool? _is_comment;
        /// <summary>
        /// A bool is written as a varint 0 or 1, so a present flag costs two bytes including the
        /// key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"is_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_comment { get { return _is_comment ?? false; } set { _is_comment = value; } }
        /// <summary>
        /// Setting is_commentSpecified = true on an absent field stores false, so the message then
        /// sends an explicit false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool is_commentSpecified { get { return _is_comment != null; } set { if (value == (_is_comment == null)) _is_comment = value ? this.is_comment : (bool?)null; } }
        private bool ShouldSerializeis_comment() { return is_commentSpecified; }
        private void Resetis_comment() { is_commentSpecified = false; }

        private bool? _is_facebook_gift;
        /// <summary>
        /// Tag 22 works like tag 21. Reading false does not tell whether the sender set it, so
        /// check its Specified flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"is_facebook_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_facebook_gift { get { return _is_facebook_gift ?? false; } set { _is_facebook_gift = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool is_facebook_giftSpecified { get { return _is_facebook_gift != null; } set { if (value == (_is_facebook_gift == null)) _is_facebook_gift = value ? this.is_facebook_gift : (bool?)null; } }
        private bool ShouldSerializeis_facebook_gift() { return is_facebook_giftSpecified; }
        private void Resetis_facebook_gift() { is_facebook_giftSpecified = false; }

        private int? _jade;
        /// <summary>
        /// jade = 0 and jadeSpecified = false both make jade read 0, but only jade = 0 writes tag
        /// 23.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"jade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int jade { get { return _jade ?? default(int); } set { _jade = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool jadeSpecified { get { return _jade != null; } set { if (value == (_jade == null)) _jade = value ? this.jade : (int?)null; } }
        private bool ShouldSerializejade() { return jadeSpecified; }
        private void Resetjade() { jadeSpecified = false; }

        private int? _level;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level { get { return _level ?? default(int); } set { _level = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? this.level : (int?)null; } }
        private bool ShouldSerializelevel() { return levelSpecified; }
        private void Resetlevel() { levelSpecified = false; }

        private int? _login_reward_can_receive_id;
        /// <summary>
        /// The long member name is only a label. The wire cost depends on tag 25 and the value, not
        /// on the name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"login_reward_can_receive_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int login_reward_can_receive_id { get { return _login_reward_can_receive_id ?? default(int); } set { _login_reward_can_receive_id = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool login_reward_can_receive_idSpecified { get { return _login_reward_can_receive_id != null; } set { if (value == (_login_reward_can_receive_id == null)) _login_reward_can_receive_id = value ? this.login_reward_can_receive_id : (int?)null; } }
        private bool ShouldSerializelogin_reward_can_receive_id() { return login_reward_can_receive_idSpecified; }
        private void Resetlogin_reward_can_receive_id() { login_reward_can_receive_idSpecified = false; }

        private int? _login_reward_next_receive_need_day;
        /// <summary>
        /// This field reads 0 both when absent and when sent as 0. Only its Specified flag
        /// separates the two cases.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"login_reward_next_receive_need_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int login_reward_next_receive_need_day { get { return _login_reward_next_receive_need_day ?? default(int); } set { _login_reward_next_receive_need_day = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool login_reward_next_receive_need_daySpecified { get { return _login_reward_next_receive_need_day != null; } set { if (value == (_login_reward_next_receive_need_day == null)) _login_reward_next_receive_need_day = value ? this.login_reward_next_receive_need_day : (int?)null; } }
        private bool ShouldSerializelogin_reward_next_receive_need_day() { return login_reward_next_receive_need_daySpecified; }
        private void Resetlogin_reward_next_receive_need_day() { login_reward_next_receive_need_daySpecified = false; }

        private int? _manuSingleNum;
        /// <summary>
        /// Tags 27 and 28 each keep their own presence, so a message may carry either, both or
        /// neither.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"manuSingleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int manuSingleNum { get { return _manuSingleNum ?? default(int); } set { _manuSingleNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool manuSingleNumSpecified { get { return _manuSingleNum != null; } set { if (value == (_manuSingleNum == null)) _manuSingleNum = value ? this.manuSingleNum : (int?)null; } }
        private bool ShouldSerializemanuSingleNum() { return manuSingleNumSpecified; }
        private void ResetmanuSingleNum() { manuSingleNumSpecified = false; }

        private int? _manuTenNum;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"manuTenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int manuTenNum { get { return _manuTenNum ?? default(int); } set { _manuTenNum = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool manuTenNumSpecified { get { return _manuTenNum != null; } set { if (value == (_manuTenNum == null)) _manuTenNum = value ? this.manuTenNum : (int?)null; } }
        private bool ShouldSerializemanuTenNum() { return manuTenNumSpecified; }
        private void ResetmanuTenNum() { manuTenNumSpecified = false; }

        private int? _monthCardDays;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"monthCardDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int monthCardDays { get { return _monthCardDays ?? default(int); } set { _monthCardDays = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool monthCardDaysSpecified { get { return _monthCardDays != null; } set { if (value == (_monthCardDays == null)) _monthCardDays = value ? this.monthCardDays : (int?)null; } }
        private bool ShouldSerializemonthCardDays() { return monthCardDaysSpecified; }
        private void ResetmonthCardDays() { monthCardDaysSpecified = false; }

        private int? _monthCardId;
        /// <summary>
        /// An absent monthCardId reads as 0. A caller cannot tell that apart from an id of 0
        /// without checking monthCardIdSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"monthCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int monthCardId { get { return _monthCardId ?? default(int); } set { _monthCardId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool monthCardIdSpecified { get { return _monthCardId != null; } set { if (value == (_monthCardId == null)) _monthCardId = value ? this.monthCardId : (int?)null; } }
        private bool ShouldSerializemonthCardId() { return monthCardIdSpecified; }
        private void ResetmonthCardId() { monthCardIdSpecified = false; }

        private int? _monthCardRec;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"monthCardRec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int monthCardRec { get { return _monthCardRec ?? default(int); } set { _monthCardRec = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool monthCardRecSpecified { get { return _monthCardRec != null; } set { if (value == (_monthCardRec == null)) _monthCardRec = value ? this.monthCardRec : (int?)null; } }
        private bool ShouldSerializemonthCardRec() { return monthCardRecSpecified; }
        private void ResetmonthCardRec() { monthCardRecSpecified = false; }

        /// <summary>
        /// A null reference marks tag 32 absent. Any non-null string, empty included, is present.
        /// </summary>
        private string _nickname;
        /// <summary>
        /// A string is written as a key, a varint byte length and the UTF-8 bytes, so "abc" encodes
        /// as the key, 3, then three bytes. Absent reads as an empty string, never null. Assigning
        /// null clears presence instead of storing anything.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname { get { return _nickname ?? ""; } set { _nickname = value; } }
        /// <summary>
        /// nicknameSpecified = true on an absent field stores the getter's empty fallback. Tag 32
        /// is then written with length 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool nicknameSpecified { get { return _nickname != null; } set { if (value == (_nickname == null)) _nickname = value ? this.nickname : (string)null; } }
        private bool ShouldSerializenickname() { return nicknameSpecified; }
        /// <summary>
        /// Afterwards nickname reads as an empty string, tag 32 is not written, and the previous
        /// text is dropped.
        /// </summary>
        private void Resetnickname() { nicknameSpecified = false; }

        private int? _onlineId;
        /// <summary>
        /// onlineId (tag 33) tracks presence, while onlineLeftSecs right after it does not. The two
        /// behave differently when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"onlineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int onlineId { get { return _onlineId ?? default(int); } set { _onlineId = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool onlineIdSpecified { get { return _onlineId != null; } set { if (value == (_onlineId == null)) _onlineId = value ? this.onlineId : (int?)null; } }
        private bool ShouldSerializeonlineId() { return onlineIdSpecified; }
        private void ResetonlineId() { onlineIdSpecified = false; }

        /// <summary>
        /// A plain int with no presence tracking. It starts at 0 and cannot be marked absent.
        /// </summary>
        private int _onlineLeftSecs = default(int);
        /// <summary>
        /// DefaultValue(0) tells protobuf-net to skip the field when it equals 0. For example, 0
        /// writes nothing, while 45 writes a key and one byte. A receiver sees 0 both for a missing
        /// field and for a zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"onlineLeftSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int onlineLeftSecs { get { return _onlineLeftSecs; } set { _onlineLeftSecs = value; } }

        private int? _signInBuDays;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"signInBuDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signInBuDays { get { return _signInBuDays ?? default(int); } set { _signInBuDays = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool signInBuDaysSpecified { get { return _signInBuDays != null; } set { if (value == (_signInBuDays == null)) _signInBuDays = value ? this.signInBuDays : (int?)null; } }
        private bool ShouldSerializesignInBuDays() { return signInBuDaysSpecified; }
        private void ResetsignInBuDays() { signInBuDaysSpecified = false; }

        private int? _signInDays;
        /// <summary>
        /// Tags 35 to 37 are three separate optional ints. Nothing here keeps them consistent with
        /// each other or with tag 38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"signInDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signInDays { get { return _signInDays ?? default(int); } set { _signInDays = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool signInDaysSpecified { get { return _signInDays != null; } set { if (value == (_signInDays == null)) _signInDays = value ? this.signInDays : (int?)null; } }
        private bool ShouldSerializesignInDays() { return signInDaysSpecified; }
        private void ResetsignInDays() { signInDaysSpecified = false; }

        private int? _signInTodayBuDaysYet;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"signInTodayBuDaysYet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signInTodayBuDaysYet { get { return _signInTodayBuDaysYet ?? default(int); } set { _signInTodayBuDaysYet = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool signInTodayBuDaysYetSpecified { get { return _signInTodayBuDaysYet != null; } set { if (value == (_signInTodayBuDaysYet == null)) _signInTodayBuDaysYet = value ? this.signInTodayBuDaysYet : (int?)null; } }
        private bool ShouldSerializesignInTodayBuDaysYet() { return signInTodayBuDaysYetSpecified; }
        private void ResetsignInTodayBuDaysYet() { signInTodayBuDaysYetSpecified = false; }

        private bool? _signIned;
        /// <summary>
        /// A bool flag with the same three states as tag 21. An absent value reads false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"signIned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool signIned { get { return _signIned ?? false; } set { _signIned = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool signInedSpecified { get { return _signIned != null; } set { if (value == (_signIned == null)) _signIned = value ? this.signIned : (bool?)null; } }
        private bool ShouldSerializesignIned() { return signInedSpecified; }
        private void ResetsignIned() { signInedSpecified = false; }

        /// <summary>
        /// The list is created once and never replaced, so the same instance lives as long as the
        /// message. Callers add, remove or clear entries through the getter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArenaUnit> _tower = new global::System.Collections.Generic.List<ArenaUnit>();
        /// <summary>
        /// Each element is written as its own tag 39 entry, in list order. An empty list writes
        /// nothing, and no presence flag tells empty from absent. With no setter, protobuf-net adds
        /// decoded elements to the existing list, so decoding into an instance that already holds
        /// entries appends to them. Call Clear first to replace them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, Name=@"tower", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArenaUnit> tower { get { return _tower; } }

        private int? _union_donate;
        /// <summary>
        /// union_donate is an int while union_id right after it is a long. Copying the long into
        /// the int needs an explicit cast.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"union_donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int union_donate { get { return _union_donate ?? default(int); } set { _union_donate = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_donateSpecified { get { return _union_donate != null; } set { if (value == (_union_donate == null)) _union_donate = value ? this.union_donate : (int?)null; } }
        private bool ShouldSerializeunion_donate() { return union_donateSpecified; }
        private void Resetunion_donate() { union_donateSpecified = false; }

        private long? _union_id;
        /// <summary>
        /// Because union_id is a long, values beyond the int range fit, and a negative value still
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_id { get { return _union_id ?? default(long); } set { _union_id = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_idSpecified { get { return _union_id != null; } set { if (value == (_union_id == null)) _union_id = value ? this.union_id : (long?)null; } }
        private bool ShouldSerializeunion_id() { return union_idSpecified; }
        /// <summary>
        /// After this, union_id reads 0L and tag 41 is left out of the next encode.
        /// </summary>
        private void Resetunion_id() { union_idSpecified = false; }

        private int? _union_job;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"union_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int union_job { get { return _union_job ?? default(int); } set { _union_job = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_jobSpecified { get { return _union_job != null; } set { if (value == (_union_job == null)) _union_job = value ? this.union_job : (int?)null; } }
        private bool ShouldSerializeunion_job() { return union_jobSpecified; }
        private void Resetunion_job() { union_jobSpecified = false; }

        /// <summary>
        /// Tags 43 and 44 are stored as plain ints. Nothing here converts them to or from a date or
        /// time type.
        /// </summary>
        private int? _union_last_diamond_donate_time;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"union_last_diamond_donate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int union_last_diamond_donate_time { get { return _union_last_diamond_donate_time ?? default(int); } set { _union_last_diamond_donate_time = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_last_diamond_donate_timeSpecified { get { return _union_last_diamond_donate_time != null; } set { if (value == (_union_last_diamond_donate_time == null)) _union_last_diamond_donate_time = value ? this.union_last_diamond_donate_time : (int?)null; } }
        private bool ShouldSerializeunion_last_diamond_donate_time() { return union_last_diamond_donate_timeSpecified; }
        private void Resetunion_last_diamond_donate_time() { union_last_diamond_donate_timeSpecified = false; }

        private int? _union_last_gold_donate_time;
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"union_last_gold_donate_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int union_last_gold_donate_time { get { return _union_last_gold_donate_time ?? default(int); } set { _union_last_gold_donate_time = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_last_gold_donate_timeSpecified { get { return _union_last_gold_donate_time != null; } set { if (value == (_union_last_gold_donate_time == null)) _union_last_gold_donate_time = value ? this.union_last_gold_donate_time : (int?)null; } }
        private bool ShouldSerializeunion_last_gold_donate_time() { return union_last_gold_donate_timeSpecified; }
        private void Resetunion_last_gold_donate_time() { union_last_gold_donate_timeSpecified = false; }

        private int? _union_money;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"union_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int union_money { get { return _union_money ?? default(int); } set { _union_money = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_moneySpecified { get { return _union_money != null; } set { if (value == (_union_money == null)) _union_money = value ? this.union_money : (int?)null; } }
        private bool ShouldSerializeunion_money() { return union_moneySpecified; }
        private void Resetunion_money() { union_moneySpecified = false; }

        /// <summary>
        /// union_name follows the same rules as nickname: null is absent, and an empty string is
        /// present and written with length 0.
        /// </summary>
        private string _union_name;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string union_name { get { return _union_name ?? ""; } set { _union_name = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool union_nameSpecified { get { return _union_name != null; } set { if (value == (_union_name == null)) _union_name = value ? this.union_name : (string)null; } }
        private bool ShouldSerializeunion_name() { return union_nameSpecified; }
        private void Resetunion_name() { union_nameSpecified = false; }

        private int? _vipExp;
        /// <summary>
        /// vipExp and vipLv are stored separately. Nothing here derives one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vipExp { get { return _vipExp ?? default(int); } set { _vipExp = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool vipExpSpecified { get { return _vipExp != null; } set { if (value == (_vipExp == null)) _vipExp = value ? this.vipExp : (int?)null; } }
        private bool ShouldSerializevipExp() { return vipExpSpecified; }
        private void ResetvipExp() { vipExpSpecified = false; }

        private int? _vipLv;
        /// <summary>
        /// Tag 48 is the highest in use, so a new field needs an unused tag from 49 up. Tags
        /// identify fields on the wire, not names or declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"vipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vipLv { get { return _vipLv ?? default(int); } set { _vipLv = value; } }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool vipLvSpecified { get { return _vipLv != null; } set { if (value == (_vipLv == null)) _vipLv = value ? this.vipLv : (int?)null; } }
        private bool ShouldSerializevipLv() { return vipLvSpecified; }
        private void ResetvipLv() { vipLvSpecified = false; }

        /// <summary>
        /// Holds fields whose tags this class does not declare, so decoding and then re-encoding
        /// keeps them instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface member, reachable only through an IExtensible reference. With
        /// createIfMissing false it can return null when no unknown fields were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
