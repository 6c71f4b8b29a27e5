/*
 * Holds two optional strings, a leader name and a target guild name, as a protobuf-net message
 * under tags 1 and 2. Each getter turns an absent value into an empty string. The paired Specified
 * flag and the ShouldSerialize and Reset methods, which protobuf-net finds by name, decide whether
 * the field is written.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"NotifyGuildResMakeGroup")]
  [global::System.Serializable]
  public class NotifyGuildResMakeGroup : global::ProtoBuf.IExtensible
  {
    public NotifyGuildResMakeGroup() {}
    
    private string _leader_name = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string leader_name
    {
      // Callers never see null here. An empty string may mean either unset or sent empty, so check
      // leader_nameSpecified to tell them apart.
      get { return _leader_name ?? string.Empty; }
      set { _leader_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool leader_nameSpecified { get { return _leader_name != null; } set { if (value == (_leader_name== null)) _leader_name = value ? this.leader_name : (string)null; } }
    private bool ShouldSerializeleader_name() { return leader_nameSpecified; }
    private void Resetleader_name() { leader_nameSpecified = false; }
    
    private string _target_guild_name = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string target_guild_name
    {
      get { return _target_guild_name ?? string.Empty; }
      set { _target_guild_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool target_guild_nameSpecified { get { return _target_guild_name != null; } set { if (value == (_target_guild_name== null)) _target_guild_name = value ? this.target_guild_name : (string)null; } }
    private bool ShouldSerializetarget_guild_name() { return target_guild_nameSpecified; }
    private void Resettarget_guild_name() { target_guild_nameSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields read from the wire that this class does not declare are kept in extensionObject, so
    /// they are written back when the object is serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
