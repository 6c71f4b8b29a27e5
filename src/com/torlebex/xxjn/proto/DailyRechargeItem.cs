/*
 * Defines a protocol buffer message, mapped by protobuf-net, that holds one entry of a daily
 * recharge table. The entry carries an id and a day, a float cost, several amounts, four item
 * id/count pairs, two equip id/count pairs and four optional strings. Each field sits in a
 * nullable backing field, so "never set" is kept apart from "set to zero". The public property
 * hides this by returning the type default, while the matching Specified property, ShouldSerialize
 * method and Reset method all read or clear that same backing field. Only fields whose backing
 * value is non-null are written, and fields the class does not declare are kept in the extension
 * object so they survive a read and a write.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System;
namespace com.torlebex.xxjn.proto
{
  /// <summary>
  /// The contract name is only a label for the type; the wire format uses only the numeric tags on
  /// each member, so a tag must not be renumbered or reused once data exists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyRechargeItem")]
  public class DailyRechargeItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every backing field starts null, so a new instance serializes to an empty message until
    /// properties are assigned.
    /// </summary>
    public DailyRechargeItem() {}
    
    /// <summary>
    /// Null means absent from the message; any assigned value, 0 included, counts as present.
    /// </summary>
    private int? _id;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative id takes ten bytes on the wire while
    /// small non-negative ids take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      // Reading an absent id yields 0, so callers that must tell "unset" from 0 have to check
      // idSpecified instead.
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      // The setter acts only when the requested state differs from the current one. Setting true
      // on an unset field stores the getter's current value, 0, so 0 becomes an explicit field;
      // setting false on a set field drops the value back to null. For example, id = 7, then
      // idSpecified = false, then idSpecified = true leaves id at 0, not 7.
      set { if (value == (_id == null)) _id = value ? this.id : default(int?); }
    }
    /// <summary>
    /// protobuf-net finds this method by name and skips the field when it returns false, which is
    /// how only non-null fields reach the wire.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Clearing goes through the Specified setter, so there is one path to the unset state; the
    /// method is matched by name under the ComponentModel conventions, so renaming the property
    /// without renaming it breaks the pairing.
    /// </summary>
    private void Resetid() { idSpecified = false; }
    
    private int? _day;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day
    {
      get { return _day ?? default(int); }
      set { _day = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool daySpecified
    {
      get { return _day != null; }
      // Because the check compares the wanted flag with the null test, assigning day = 5 and then
      // setting daySpecified = true does nothing further and keeps 5.
      set { if (value == (_day == null)) _day = value ? this.day : default(int?); }
    }
    private bool ShouldSerializeday() { return daySpecified; }
    private void Resetday() { daySpecified = false; }
    
    private float? _rmb_cost;
    /// <summary>
    /// FixedSize stores the float as four raw bytes, a fixed32 field, rather than a varint, so the
    /// cost takes the same length whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rmb_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float rmb_cost
    {
      // An unset cost reads as 0f; since the value is a binary float, an amount such as 0.99 is
      // not held exactly, so exact equality checks on it can fail.
      get { return _rmb_cost ?? default(float); }
      set { _rmb_cost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rmb_costSpecified
    {
      get { return _rmb_cost != null; }
      // Same transition rule as idSpecified, except that enabling an unset cost stores 0f.
      set { if (value == (_rmb_cost == null)) _rmb_cost = value ? this.rmb_cost : default(float?); }
    }
    private bool ShouldSerializermb_cost() { return rmb_costSpecified; }
    private void Resetrmb_cost() { rmb_costSpecified = false; }
    
    private int? _display_diamond;
    /// <summary>
    /// display_diamond, gold and diamond are independent optional ints; nothing in this class links
    /// the displayed amount to the diamond amount in tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"display_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int display_diamond
    {
      get { return _display_diamond ?? default(int); }
      set { _display_diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool display_diamondSpecified
    {
      get { return _display_diamond != null; }
      set { if (value == (_display_diamond == null)) _display_diamond = value ? this.display_diamond : default(int?); }
    }
    private bool ShouldSerializedisplay_diamond() { return display_diamondSpecified; }
    private void Resetdisplay_diamond() { display_diamondSpecified = false; }
    
    private int? _gold;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// The item and count fields come in pairs (tags 7 to 14), but each half has its own presence
    /// flag, so a message can carry an item id with no count or the reverse; this class checks no
    /// pairing.
    /// </summary>
    private int? _item_1;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _item_num_1;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_num_1
    {
      // An unset count reads as 0, the same as an explicit 0, so consumers can tell them apart
      // only through item_num_1Specified.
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
    
    private int? _item_2;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _item_num_2;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _item_3;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _item_num_3;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _item_4;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"item_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_4
    {
      get { return _item_4 ?? default(int); }
      set { _item_4 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_4Specified
    {
      get { return _item_4 != null; }
      set { if (value == (_item_4 == null)) _item_4 = value ? this.item_4 : default(int?); }
    }
    private bool ShouldSerializeitem_4() { return item_4Specified; }
    private void Resetitem_4() { item_4Specified = false; }
    
    private int? _item_num_4;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"item_num_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_num_4
    {
      get { return _item_num_4 ?? default(int); }
      set { _item_num_4 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_num_4Specified
    {
      get { return _item_num_4 != null; }
      set { if (value == (_item_num_4 == null)) _item_num_4 = value ? this.item_num_4 : default(int?); }
    }
    private bool ShouldSerializeitem_num_4() { return item_num_4Specified; }
    private void Resetitem_num_4() { item_num_4Specified = false; }
    
    /// <summary>
    /// The two equip pairs (tags 15 to 18) follow the same independent-flag rule as the item pairs,
    /// and their counts read as 0 when absent.
    /// </summary>
    private int? _equip_1;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"equip_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_1
    {
      get { return _equip_1 ?? default(int); }
      set { _equip_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equip_1Specified
    {
      get { return _equip_1 != null; }
      set { if (value == (_equip_1 == null)) _equip_1 = value ? this.equip_1 : default(int?); }
    }
    private bool ShouldSerializeequip_1() { return equip_1Specified; }
    private void Resetequip_1() { equip_1Specified = false; }
    
    private int? _equip_num_1;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"equip_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_num_1
    {
      get { return _equip_num_1 ?? default(int); }
      set { _equip_num_1 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equip_num_1Specified
    {
      get { return _equip_num_1 != null; }
      set { if (value == (_equip_num_1 == null)) _equip_num_1 = value ? this.equip_num_1 : default(int?); }
    }
    private bool ShouldSerializeequip_num_1() { return equip_num_1Specified; }
    private void Resetequip_num_1() { equip_num_1Specified = false; }
    
    private int? _equip_2;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"equip_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_2
    {
      get { return _equip_2 ?? default(int); }
      set { _equip_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equip_2Specified
    {
      get { return _equip_2 != null; }
      set { if (value == (_equip_2 == null)) _equip_2 = value ? this.equip_2 : default(int?); }
    }
    private bool ShouldSerializeequip_2() { return equip_2Specified; }
    private void Resetequip_2() { equip_2Specified = false; }
    
    private int? _equip_num_2;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"equip_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_num_2
    {
      get { return _equip_num_2 ?? default(int); }
      set { _equip_num_2 = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool equip_num_2Specified
    {
      get { return _equip_num_2 != null; }
      set { if (value == (_equip_num_2 == null)) _equip_num_2 = value ? this.equip_num_2 : default(int?); }
    }
    private bool ShouldSerializeequip_num_2() { return equip_num_2Specified; }
    private void Resetequip_num_2() { equip_num_2Specified = false; }
    
    /// <summary>
    /// The four string fields (tags 19 to 22) use the same nullable pattern, with null as the
    /// absent state rather than an empty string.
    /// </summary>
    private string _google_id;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"google_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string google_id
    {
      // An absent string reads as an empty string, never null, so callers can use it without a
      // null check; assigning an empty string, by contrast, marks the field present and writes a
      // zero-length value.
      get { return _google_id ?? string.Empty; }
      // Assigning null here clears the field, with the same effect as setting google_idSpecified
      // to false.
      set { _google_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool google_idSpecified
    {
      get { return _google_id != null; }
      // Enabling an unset string stores the getter's empty string, so the field is then written as
      // present but empty.
      set { if (value == (_google_id == null)) _google_id = value ? this.google_id : (string) null; }
    }
    private bool ShouldSerializegoogle_id() { return google_idSpecified; }
    private void Resetgoogle_id() { google_idSpecified = false; }
    
    private string _adjustTrackToken;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"adjustTrackToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string adjustTrackToken
    {
      get { return _adjustTrackToken ?? string.Empty; }
      set { _adjustTrackToken = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool adjustTrackTokenSpecified
    {
      get { return _adjustTrackToken != null; }
      set { if (value == (_adjustTrackToken == null)) _adjustTrackToken = value ? this.adjustTrackToken : (string) null; }
    }
    private bool ShouldSerializeadjustTrackToken() { return adjustTrackTokenSpecified; }
    private void ResetadjustTrackToken() { adjustTrackTokenSpecified = false; }
    
    private string _ios_id;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ios_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ios_id
    {
      get { return _ios_id ?? string.Empty; }
      // As with the other strings, any non-null value, even an empty one, makes ios_idSpecified
      // true and gets written under tag 21.
      set { _ios_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ios_idSpecified
    {
      get { return _ios_id != null; }
      set { if (value == (_ios_id == null)) _ios_id = value ? this.ios_id : (string) null; }
    }
    private bool ShouldSerializeios_id() { return ios_idSpecified; }
    private void Resetios_id() { ios_idSpecified = false; }
    
    private string _samsung_id;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"samsung_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string samsung_id
    {
      get { return _samsung_id ?? string.Empty; }
      // Assigning null clears tag 22 so it is left out of the next write, while the getter still
      // returns an empty string.
      set { _samsung_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool samsung_idSpecified
    {
      get { return _samsung_id != null; }
      set { if (value == (_samsung_id == null)) _samsung_id = value ? this.samsung_id : (string) null; }
    }
    private bool ShouldSerializesamsung_id() { return samsung_idSpecified; }
    private void Resetsamsung_id() { samsung_idSpecified = false; }
    
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare; it stays null until
    /// protobuf-net first needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implements the interface explicitly and hands off to protobuf-net's helper. The helper
    /// creates the store on demand when createIfMissing is true and otherwise returns the existing
    /// one or null. Passing the field by ref lets the helper assign it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
