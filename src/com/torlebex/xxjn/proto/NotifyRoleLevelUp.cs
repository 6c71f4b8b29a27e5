/*
 * Describes a level-up notification with four repeated integer lists under tags 1, 2, 4 and 5. It
 * also has three optional integers, diamond, old_lv and new_lv, under tags 3, 6 and 7, all read
 * and written by protobuf-net. The lists are created with the object and exposed without setters,
 * so the deserializer and callers add to the same instances. The optional integers read as 0 when
 * unset and are written only when their Specified flag is true.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"NotifyRoleLevelUp")]
  [global::System.Serializable]
  public class NotifyRoleLevelUp : global::ProtoBuf.IExtensible
  {
    public NotifyRoleLevelUp() {}
    
    /// <summary>
    /// This list is readonly and never null. An empty list stands for an absent field, so repeated
    /// members need no Specified flag or ShouldSerialize method.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _item = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> item
    {
      get { return _item; }
    }
  
    /// <summary>
    /// Nothing in this class ties item_num to item. Matching entries by index, such as item[0] with
    /// item_num[0], is left to the code that fills and reads them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _item_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> item_num
    {
      get { return _item_num; }
    }
  
    private int? _diamond = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond { get { return _diamond ?? default(int); } set { _diamond = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified { get { return _diamond != null; } set { if (value == (_diamond== null)) _diamond = value ? this.diamond : (int?)null; } }
    private bool ShouldSerializediamond() { return diamondSpecified; }
    private void Resetdiamond() { diamondSpecified = false; }
    
    /// <summary>
    /// With TwosComplement each element is written as a plain varint, so a negative entry takes ten
    /// bytes on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ship_equip = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"ship_equip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ship_equip
    {
      get { return _ship_equip; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _ship_equip_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"ship_equip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> ship_equip_num
    {
      get { return _ship_equip_num; }
    }
  
    private int? _old_lv = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"old_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int old_lv { get { return _old_lv ?? default(int); } set { _old_lv = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool old_lvSpecified { get { return _old_lv != null; } set { if (value == (_old_lv== null)) _old_lv = value ? this.old_lv : (int?)null; } }
    private bool ShouldSerializeold_lv() { return old_lvSpecified; }
    private void Resetold_lv() { old_lvSpecified = false; }
    
    private int? _new_lv = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"new_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int new_lv { get { return _new_lv ?? default(int); } set { _new_lv = value; } }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool new_lvSpecified { get { return _new_lv != null; } set { if (value == (_new_lv== null)) _new_lv = value ? this.new_lv : (int?)null; } }
    private bool ShouldSerializenew_lv() { return new_lvSpecified; }
    private void Resetnew_lv() { new_lvSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
