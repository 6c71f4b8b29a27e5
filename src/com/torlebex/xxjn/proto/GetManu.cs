/*
 * Defines two protobuf-net message contracts: GetManuResponse carries a repeated list of ManuUnit
 * entries, and each ManuUnit holds seven optional integer fields plus a repeated list of ItemDrop.
 * Each optional field sits in a nullable backing field, so the type can tell "never set" from an
 * explicit zero. The int property reads 0 when the field is absent, and the matching Specified,
 * ShouldSerialize and Reset members expose and control that presence for the serializer. Fields
 * read from the wire that this contract does not declare are kept in a per-instance extension
 * object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// Field numbers 1 to 8 are the wire identity: renaming a property is harmless, but changing or
	/// reusing a number breaks compatibility with existing peers.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ManuUnit")]
  public class ManuUnit : IExtensible
  {
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; any assignment through
    /// freeNum, including 0, makes it present.
    /// </summary>
    private int? _freeNum;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire,
    /// unlike ZigZag.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"freeNum", DataFormat = DataFormat.TwosComplement)]
    public int freeNum
    {
      // An absent field reads as 0, so a caller that must tell absent from zero has to check
      // freeNumSpecified.
      get { return _freeNum ?? default(int); }
      set { _freeNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool freeNumSpecified
    {
      get { return _freeNum != null; }
      // Acts only when the requested state differs from the current one. With _freeNum null,
      // setting true stores the getter's 0, making an explicit zero present. With _freeNum 5,
      // setting true keeps 5, and setting false clears it to null.
      set { if (value == (_freeNum == null))_freeNum = value ? freeNum : (int?)null; }
    }
    /// <summary>
    /// protobuf-net looks up this pair by name pattern, so freeNum is written only when present and
    /// Reset clears it to absent; renaming either changes what is serialized.
    /// </summary>
    private bool ShouldSerializefreeNum() { return freeNumSpecified; }
    private void ResetfreeNum() { freeNumSpecified = false; }
    /// <summary>
    /// Same presence pattern as freeNum, applied to field 2.
    /// </summary>
    private int? _freeTm;
    [ProtoMember(2, IsRequired = false, Name=@"freeTm", DataFormat = DataFormat.TwosComplement)]
    public int freeTm
    {
      get { return _freeTm ?? default(int); }
      set { _freeTm = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freeTmSpecified
    {
      get { return _freeTm != null; }
      set { if (value == (_freeTm == null))_freeTm = value ? freeTm : (int?)null; }
    }
    private bool ShouldSerializefreeTm() { return freeTmSpecified; }
    private void ResetfreeTm() { freeTmSpecified = false; }
    private int? _manuId;
    [ProtoMember(3, IsRequired = false, Name=@"manuId", DataFormat = DataFormat.TwosComplement)]
    public int manuId
    {
      get { return _manuId ?? default(int); }
      set { _manuId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool manuIdSpecified
    {
      get { return _manuId != null; }
      set { if (value == (_manuId == null))_manuId = value ? manuId : (int?)null; }
    }
    private bool ShouldSerializemanuId() { return manuIdSpecified; }
    private void ResetmanuId() { manuIdSpecified = false; }
    
    /// <summary>
    /// Readonly, created up front and exposed without a setter, so the list is never null;
    /// deserializing appends incoming elements to it, and callers fill it with Add instead of
    /// assigning a new list.
    /// </summary>
    private readonly List<ItemDrop> _drop = new List<ItemDrop>();
    /// <summary>
    /// Repeated field 4: an empty list writes nothing, so an absent list and an empty one read back
    /// identically.
    /// </summary>
    [ProtoMember(4, Name=@"drop", DataFormat = DataFormat.Default)]
    public List<ItemDrop> drop
    {
      get { return _drop; }
    }
  
    /// <summary>
    /// Same presence pattern as freeNum: reads 0 when absent and is written only when set.
    /// </summary>
    private int? _leftSingleNum;
    [ProtoMember(5, IsRequired = false, Name=@"leftSingleNum", DataFormat = DataFormat.TwosComplement)]
    public int leftSingleNum
    {
      get { return _leftSingleNum ?? default(int); }
      set { _leftSingleNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool leftSingleNumSpecified
    {
      get { return _leftSingleNum != null; }
      set { if (value == (_leftSingleNum == null))_leftSingleNum = value ? leftSingleNum : (int?)null; }
    }
    private bool ShouldSerializeleftSingleNum() { return leftSingleNumSpecified; }
    private void ResetleftSingleNum() { leftSingleNumSpecified = false; }
    private int? _leftTenNum;
    [ProtoMember(6, IsRequired = false, Name=@"leftTenNum", DataFormat = DataFormat.TwosComplement)]
    public int leftTenNum
    {
      get { return _leftTenNum ?? default(int); }
      set { _leftTenNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool leftTenNumSpecified
    {
      get { return _leftTenNum != null; }
      set { if (value == (_leftTenNum == null))_leftTenNum = value ? leftTenNum : (int?)null; }
    }
    private bool ShouldSerializeleftTenNum() { return leftTenNumSpecified; }
    private void ResetleftTenNum() { leftTenNumSpecified = false; }
    private int? _singleNum;
    [ProtoMember(7, IsRequired = false, Name=@"singleNum", DataFormat = DataFormat.TwosComplement)]
    public int singleNum
    {
      get { return _singleNum ?? default(int); }
      set { _singleNum = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool singleNumSpecified
    {
      get { return _singleNum != null; }
      set { if (value == (_singleNum == null))_singleNum = value ? singleNum : (int?)null; }
    }
    private bool ShouldSerializesingleNum() { return singleNumSpecified; }
    private void ResetsingleNum() { singleNumSpecified = false; }
    private int? _tenNum;
    [ProtoMember(8, IsRequired = false, Name=@"tenNum", DataFormat = DataFormat.TwosComplement)]
    public int tenNum
    {
      get { return _tenNum ?? default(int); }
      set { _tenNum = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tenNumSpecified
    {
      get { return _tenNum != null; }
      set { if (value == (_tenNum == null))_tenNum = value ? tenNum : (int?)null; }
    }
    private bool ShouldSerializetenNum() { return tenNumSpecified; }
    private void ResettenNum() { tenNumSpecified = false; }

    /// <summary>
    /// Holds fields whose numbers this contract does not declare, so a message that is read and
    /// rewritten keeps them; it is created only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	[Serializable, ProtoContract(Name=@"GetManuResponse")]
  public class GetManuResponse : IExtensible
  {
    
    /// <summary>
    /// Same get-only list pattern as ManuUnit.drop: never null, appended to on read, with entries
    /// kept in wire order.
    /// </summary>
    private readonly List<ManuUnit> _unit = new List<ManuUnit>();
    [ProtoMember(1, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ManuUnit> unit
    {
      get { return _unit; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
