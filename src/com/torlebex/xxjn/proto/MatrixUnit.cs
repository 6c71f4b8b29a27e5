/*
 * A protobuf-net message contract that carries five optional integer fields and one repeated
 * integer list, tagged 1 to 6. Each optional field is kept in a nullable backing field so the
 * message can tell "never set" apart from an explicit zero. The public property reads 0 when the
 * field is unset. The matching Specified property, ShouldSerialize method and Reset method report
 * or clear that set state, so unset fields are left out of the output. Unknown fields read from
 * the wire are held in an extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatrixUnit")]
  public class MatrixUnit : global::ProtoBuf.IExtensible
  {
    public MatrixUnit() {}
    
    private int? _soulId = default(int?);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int soulId
    {
      // An unset field reads as 0 without becoming set, so a read never adds the field to the
      // output; an explicit 0 that was assigned is still written.
      get { return _soulId ?? default(int); }
      set { _soulId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool soulIdSpecified
    {
      get { return _soulId != null; }
      // Acts only when the requested state differs from the current one. If _soulId is null,
      // setting true stores 0; if it already holds 5, setting true leaves it at 5. Setting false
      // clears it to null.
      set { if (value == (_soulId == null)) _soulId = value ? this.soulId : (int?)null; }
    }
    /// <summary>
    /// Reached only by name, so the field tag and these method names must stay in step.
    /// </summary>
    private bool ShouldSerializesoulId() { return soulIdSpecified; }
    private void ResetsoulId() { soulIdSpecified = false; }

    private int? _pos = default(int?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos ?? default(int); }
      set { _pos = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool posSpecified
    {
      get { return _pos != null; }
      set { if (value == (_pos == null)) _pos = value ? this.pos : (int?)null; }
    }
    private bool ShouldSerializepos() { return posSpecified; }
    private void Resetpos() { posSpecified = false; }

    private int? _level = default(int?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level ?? default(int); }
      set { _level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelSpecified
    {
      get { return _level != null; }
      set { if (value == (_level == null)) _level = value ? this.level : (int?)null; }
    }
    private bool ShouldSerializelevel() { return levelSpecified; }
    private void Resetlevel() { levelSpecified = false; }

    private int? _quality = default(int?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool qualitySpecified
    {
      get { return _quality != null; }
      set { if (value == (_quality == null)) _quality = value ? this.quality : (int?)null; }
    }
    private bool ShouldSerializequality() { return qualitySpecified; }
    private void Resetquality() { qualitySpecified = false; }
  
    /// <summary>
    /// The list has no setter, so callers change its contents in place instead of replacing it; an
    /// empty list writes nothing for tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _skill_lv_lst = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"skill_lv_lst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skill_lv_lst
    {
      get { return _skill_lv_lst; }
    }

    private int? _refactor_num = default(int?);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refactor_num
    {
      get { return _refactor_num ?? default(int); }
      set { _refactor_num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool refactor_numSpecified
    {
      get { return _refactor_num != null; }
      // Follows the same rules as soulIdSpecified: true on an unset field stores 0, and false
      // clears it.
      set { if (value == (_refactor_num == null)) _refactor_num = value ? this.refactor_num : (int?)null; }
    }
    private bool ShouldSerializerefactor_num() { return refactor_numSpecified; }
    private void Resetrefactor_num() { refactor_numSpecified = false; }
  
    /// <summary>
    /// Starts as null and is created only when GetExtensionObject is called with createIfMissing
    /// set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
