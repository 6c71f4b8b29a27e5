/*
 * Models a message of fifteen optional int fields, tagged 1 to 15. Each is stored in a nullable
 * backing field, so that never-set differs from 0. Every field follows one pattern: the value
 * property reads 0 when unset, and the Specified property reports and toggles presence.
 * protobuf-net calls the private ShouldSerialize and Reset methods by name to decide whether to
 * write a field and to clear it. Only present fields are written, so a fresh instance serializes
 * to nothing beyond any retained extension data.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ForcesWarBattleFinishResponse")]
    public class ForcesWarBattleFinishResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 was never received or assigned. Any assigned number, including 0,
        /// counts as present and is written.
        /// </summary>
        private int? _win;
        /// <summary>
        /// TwosComplement writes the value as a plain varint: 0 to 127 takes one byte, while a
        /// negative number is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int win
        {
            // Falls back to 0 when unset, so readers cannot tell an absent win from an explicit 0
            // without checking winSpecified.
            get { return _win ?? default(int); }
            set { _win = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool winSpecified
        {
            get { return _win != null; }
            // The condition holds only when the requested state differs from the current one.
            // Setting true on an unset field stores 0 via the getter, setting false clears to
            // null, and repeating the current state changes nothing.
            set { if (value == (_win == null))_win = value ? this.win : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name and skips field 1 while it returns false.
        /// </summary>
        private bool ShouldSerializewin() { return winSpecified; }
        /// <summary>
        /// Goes through winSpecified, so the field returns to absent rather than to a stored 0.
        /// </summary>
        private void Resetwin() { winSpecified = false; }

        /// <summary>
        /// Fields 2 to 5 repeat the same pattern with their own backing fields, so the presence of
        /// one says nothing about another.
        /// </summary>
        private int? _combo_win_gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"combo_win_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combo_win_gold
        {
            get { return _combo_win_gold ?? default(int); }
            // Assigning any value marks field 2 present. After combo_win_gold = 0,
            // combo_win_goldSpecified is true and the field is written as one tag byte plus one
            // value byte.
            set { _combo_win_gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combo_win_goldSpecified
        {
            get { return _combo_win_gold != null; }
            // Trace on a fresh instance: setting true turns null into 0, and setting false
            // afterwards turns 0 back into null. Setting true again while 0 is stored leaves it
            // untouched.
            set { if (value == (_combo_win_gold == null))_combo_win_gold = value ? this.combo_win_gold : (int?)null; }
        }
        private bool ShouldSerializecombo_win_gold() { return combo_win_goldSpecified; }
        private void Resetcombo_win_gold() { combo_win_goldSpecified = false; }

        private int? _combo_win_diamond;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"combo_win_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combo_win_diamond
        {
            get { return _combo_win_diamond ?? default(int); }
            set { _combo_win_diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combo_win_diamondSpecified
        {
            get { return _combo_win_diamond != null; }
            set { if (value == (_combo_win_diamond == null))_combo_win_diamond = value ? this.combo_win_diamond : (int?)null; }
        }
        private bool ShouldSerializecombo_win_diamond() { return combo_win_diamondSpecified; }
        private void Resetcombo_win_diamond() { combo_win_diamondSpecified = false; }

        private int? _combo_win_item;
        /// <summary>
        /// combo_win_item and combo_win_item_num are independent. To send both, assign both,
        /// because each getter alone reports 0 for whichever one is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"combo_win_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combo_win_item
        {
            get { return _combo_win_item ?? default(int); }
            set { _combo_win_item = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combo_win_itemSpecified
        {
            get { return _combo_win_item != null; }
            // Switching presence on through this setter never keeps an earlier value, since it
            // runs only while the backing field is null.
            set { if (value == (_combo_win_item == null))_combo_win_item = value ? this.combo_win_item : (int?)null; }
        }
        private bool ShouldSerializecombo_win_item() { return combo_win_itemSpecified; }
        private void Resetcombo_win_item() { combo_win_itemSpecified = false; }

        private int? _combo_win_item_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"combo_win_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combo_win_item_num
        {
            get { return _combo_win_item_num ?? default(int); }
            set { _combo_win_item_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combo_win_item_numSpecified
        {
            get { return _combo_win_item_num != null; }
            set { if (value == (_combo_win_item_num == null))_combo_win_item_num = value ? this.combo_win_item_num : (int?)null; }
        }
        private bool ShouldSerializecombo_win_item_num() { return combo_win_item_numSpecified; }
        private void Resetcombo_win_item_num() { combo_win_item_numSpecified = false; }

        private int? _score_reward_gold;
        /// <summary>
        /// Fields 6 to 9 follow the same rules under tags 6 to 9. Tags up to 15 fit in a single tag
        /// byte together with the wire type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"score_reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_gold
        {
            get { return _score_reward_gold ?? default(int); }
            set { _score_reward_gold = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_goldSpecified
        {
            get { return _score_reward_gold != null; }
            // Like every Specified setter here, this reads through the score_reward_gold property
            // rather than the backing field. That is what turns an unset value into a stored 0.
            set { if (value == (_score_reward_gold == null))_score_reward_gold = value ? this.score_reward_gold : (int?)null; }
        }
        private bool ShouldSerializescore_reward_gold() { return score_reward_goldSpecified; }
        private void Resetscore_reward_gold() { score_reward_goldSpecified = false; }

        private int? _score_reward_diamond;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"score_reward_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_diamond
        {
            get { return _score_reward_diamond ?? default(int); }
            set { _score_reward_diamond = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_diamondSpecified
        {
            get { return _score_reward_diamond != null; }
            set { if (value == (_score_reward_diamond == null))_score_reward_diamond = value ? this.score_reward_diamond : (int?)null; }
        }
        private bool ShouldSerializescore_reward_diamond() { return score_reward_diamondSpecified; }
        private void Resetscore_reward_diamond() { score_reward_diamondSpecified = false; }

        private int? _score_reward_item;
        /// <summary>
        /// If only score_reward_item arrives, score_reward_item_num reads 0 with its Specified flag
        /// false, and the two cases must be checked separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"score_reward_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_item
        {
            get { return _score_reward_item ?? default(int); }
            set { _score_reward_item = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_itemSpecified
        {
            get { return _score_reward_item != null; }
            set { if (value == (_score_reward_item == null))_score_reward_item = value ? this.score_reward_item : (int?)null; }
        }
        private bool ShouldSerializescore_reward_item() { return score_reward_itemSpecified; }
        private void Resetscore_reward_item() { score_reward_itemSpecified = false; }

        private int? _score_reward_item_num;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"score_reward_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_item_num
        {
            get { return _score_reward_item_num ?? default(int); }
            set { _score_reward_item_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_item_numSpecified
        {
            get { return _score_reward_item_num != null; }
            set { if (value == (_score_reward_item_num == null))_score_reward_item_num = value ? this.score_reward_item_num : (int?)null; }
        }
        private bool ShouldSerializescore_reward_item_num() { return score_reward_item_numSpecified; }
        private void Resetscore_reward_item_num() { score_reward_item_numSpecified = false; }

        private int? _add_score;
        /// <summary>
        /// add_score is a signed int like the rest, and a negative value is not zigzag-encoded. For
        /// example, -1 is written as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"add_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int add_score
        {
            get { return _add_score ?? default(int); }
            set { _add_score = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool add_scoreSpecified
        {
            get { return _add_score != null; }
            set { if (value == (_add_score == null))_add_score = value ? this.add_score : (int?)null; }
        }
        private bool ShouldSerializeadd_score() { return add_scoreSpecified; }
        private void Resetadd_score() { add_scoreSpecified = false; }

        private int? _combo_win;
        /// <summary>
        /// Decoding matches fields by tag, so the order of members in the class does not affect
        /// which property a received value lands in.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"combo_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int combo_win
        {
            get { return _combo_win ?? default(int); }
            set { _combo_win = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool combo_winSpecified
        {
            get { return _combo_win != null; }
            set { if (value == (_combo_win == null))_combo_win = value ? this.combo_win : (int?)null; }
        }
        private bool ShouldSerializecombo_win() { return combo_winSpecified; }
        private void Resetcombo_win() { combo_winSpecified = false; }

        private int? _cur_team_rank;
        /// <summary>
        /// Reads 0 when absent, so a receiver that must tell an unset rank from rank 0 has to check
        /// cur_team_rankSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"cur_team_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_team_rank
        {
            get { return _cur_team_rank ?? default(int); }
            set { _cur_team_rank = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cur_team_rankSpecified
        {
            get { return _cur_team_rank != null; }
            set { if (value == (_cur_team_rank == null))_cur_team_rank = value ? this.cur_team_rank : (int?)null; }
        }
        private bool ShouldSerializecur_team_rank() { return cur_team_rankSpecified; }
        private void Resetcur_team_rank() { cur_team_rankSpecified = false; }

        private int? _is_double;
        /// <summary>
        /// is_double is an int, not a bool, so any integer is carried as sent. Only its presence is
        /// tracked separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"is_double", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_double
        {
            get { return _is_double ?? default(int); }
            set { _is_double = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_doubleSpecified
        {
            get { return _is_double != null; }
            // Assigning is_double = 0 and setting is_doubleSpecified = true on an unset field both
            // leave the same stored 0.
            set { if (value == (_is_double == null))_is_double = value ? this.is_double : (int?)null; }
        }
        private bool ShouldSerializeis_double() { return is_doubleSpecified; }
        private void Resetis_double() { is_doubleSpecified = false; }

        private int? _score_reward_ship_equip;
        /// <summary>
        /// Fields 14 and 15 follow the same presence rules, and each can be present without the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"score_reward_ship_equip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_ship_equip
        {
            get { return _score_reward_ship_equip ?? default(int); }
            set { _score_reward_ship_equip = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_ship_equipSpecified
        {
            get { return _score_reward_ship_equip != null; }
            set { if (value == (_score_reward_ship_equip == null))_score_reward_ship_equip = value ? this.score_reward_ship_equip : (int?)null; }
        }
        private bool ShouldSerializescore_reward_ship_equip() { return score_reward_ship_equipSpecified; }
        private void Resetscore_reward_ship_equip() { score_reward_ship_equipSpecified = false; }

        private int? _score_reward_ship_equip_num;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"score_reward_ship_equip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score_reward_ship_equip_num
        {
            get { return _score_reward_ship_equip_num ?? default(int); }
            set { _score_reward_ship_equip_num = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool score_reward_ship_equip_numSpecified
        {
            get { return _score_reward_ship_equip_num != null; }
            set { if (value == (_score_reward_ship_equip_num == null))_score_reward_ship_equip_num = value ? this.score_reward_ship_equip_num : (int?)null; }
        }
        private bool ShouldSerializescore_reward_ship_equip_num() { return score_reward_ship_equip_numSpecified; }
        private void Resetscore_reward_ship_equip_num() { score_reward_ship_equip_numSpecified = false; }

        /// <summary>
        /// Holds wire fields whose tags this class does not declare, so they survive a
        /// read-then-write round trip. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface, which
        /// is how protobuf-net calls it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
