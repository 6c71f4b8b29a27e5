/*
 * Holds a protobuf-net reply for a union store: a result code, three optional integers under field
 * numbers 3, 4 and 6, and a repeated list of store items under field 5. Each optional scalar sits
 * in a nullable field, so unset and zero differ. Getters fall back to a default, and the Specified
 * properties with their ShouldSerialize/Reset methods let the serializer skip unset fields.
 */
namespace com.torlebex.xxjn.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUnionStoreResponse")]
  public class GetUnionStoreResponse : global::ProtoBuf.IExtensible
  {
    public GetUnionStoreResponse() {}
    
    private global::com.torlebex.xxjn.proto.UnionResult? _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.torlebex.xxjn.proto.UnionResult result
    {
      // An absent result reads as UNION_SUCCESS, so only resultSpecified separates a missing
      // result from an explicit success.
      get { return _result ?? global::com.torlebex.xxjn.proto.UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      set
      {
        // This acts only when the requested state differs from the current one. Setting true on an
        // unset field stores the current default (UNION_SUCCESS here), and setting false clears
        // the field back to null.
        if (value == (_result == null))
          _result = value ? this.result : (global::com.torlebex.xxjn.proto.UnionResult?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds these methods by their ShouldSerializeX/ResetX names, so the field is
    /// written only when specified.
    /// </summary>
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }

    private int? _leftSeconds;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leftSeconds
    {
      // Unset reads as 0, but an explicit leftSeconds = 0 still serializes because _leftSeconds
      // then holds 0, not null.
      get { return _leftSeconds ?? default(int); }
      set { _leftSeconds = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leftSecondsSpecified
    {
      get { return _leftSeconds != null; }
      set
      {
        if (value == (_leftSeconds == null))
          _leftSeconds = value ? this.leftSeconds : (int?)null;
      }
    }
    private bool ShouldSerializeleftSeconds() { return leftSecondsSpecified; }
    private void ResetleftSeconds() { leftSecondsSpecified = false; }

    private int? _refreshNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refreshNum
    {
      get { return _refreshNum ?? default(int); }
      set { _refreshNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool refreshNumSpecified
    {
      get { return _refreshNum != null; }
      set
      {
        if (value == (_refreshNum == null))
          _refreshNum = value ? this.refreshNum : (int?)null;
      }
    }
    private bool ShouldSerializerefreshNum() { return refreshNumSpecified; }
    private void ResetrefreshNum() { refreshNumSpecified = false; }

    /// <summary>
    /// The list is readonly and created with the object, so item is never null and is filled in
    /// place rather than replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.StoreItem> _item = new global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.StoreItem>();
    /// <summary>
    /// An empty list writes nothing, so it needs no Specified flag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torlebex.xxjn.proto.StoreItem> item
    {
      get { return _item; }
    }

    private int? _union_level;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"union_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int union_level
    {
      get { return _union_level ?? default(int); }
      set { _union_level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool union_levelSpecified
    {
      get { return _union_level != null; }
      set
      {
        if (value == (_union_level == null))
          _union_level = value ? this.union_level : (int?)null;
      }
    }
    private bool ShouldSerializeunion_level() { return union_levelSpecified; }
    private void Resetunion_level() { union_levelSpecified = false; }

    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true, it keeps
    /// undeclared fields across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
