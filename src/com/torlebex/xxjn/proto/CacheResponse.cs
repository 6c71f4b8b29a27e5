/*
 * A protobuf-net message that holds a list of CacheUnit entries and three optional integers
 * (fields 2 to 4). Each integer is kept in a nullable backing field, so an unset value can be told
 * apart from a real zero. The getter returns 0 when the value is unset, and the Specified flag
 * reports whether it is present. ShouldSerialize and Reset let the serializer skip or clear the
 * value.
 */
using System;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheResponse")]
  public class CacheResponse : global::ProtoBuf.IExtensible
  {
    public CacheResponse() {}
    
    /// <summary>
    /// The list is readonly and has no setter, so it is never null; decoded entries are appended to
    /// it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CacheUnit> _cache = new global::System.Collections.Generic.List<CacheUnit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"cache", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CacheUnit> cache
    {
      get { return _cache; }
    }
  
    private int? _tm;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tm
    {
      get { return _tm ?? default(int); }
      set { _tm = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tmSpecified
    {
      get { return _tm != null; }
      // Acts only when the flag would change: setting true on an unset value stores 0 (the
      // getter's default), and setting false clears it to null.
      set { if (value == (_tm == null)) _tm = value ? this.tm : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and omits field 2 when it returns false.
    /// </summary>
    private bool ShouldSerializetm() { return tmSpecified; }
    private void Resettm() { tmSpecified = false; }

    private int? _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private int? _surplus_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"surplus_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int surplus_num
    {
      get { return _surplus_num ?? default(int); }
      set { _surplus_num = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool surplus_numSpecified
    {
      get { return _surplus_num != null; }
      set { if (value == (_surplus_num == null)) _surplus_num = value ? this.surplus_num : (int?)null; }
    }
    private bool ShouldSerializesurplus_num() { return surplus_numSpecified; }
    private void Resetsurplus_num() { surplus_numSpecified = false; }
    /// <summary>
    /// Holds unknown fields kept during decoding; it is created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
