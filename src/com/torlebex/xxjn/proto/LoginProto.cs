#pragma warning disable CS1591, CS0612
#region Designer generated code

using ProtoBuf;

namespace com.torlebex.xxjn.proto {
  /// <summary>
  /// The generic result enum, with the same single-success layout as most of the per-subsystem
  /// enums below.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Result")]
  public enum Result {
    
    /// <summary>
    /// Zero is also the C# default for any enum, so a Result that is never assigned reads as
    /// SUCCESS.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
    SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ManuResult")]
  public enum ManuResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MANU_SUCCESS", Value=0)]
    MANU_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"RoleResult")]
  public enum RoleResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_SUCCESS", Value=0)]
    ROLE_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"WealResult")]
  public enum WealResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"WEAL_SUCCESS", Value=0)]
    WEAL_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ShipResult")]
  public enum ShipResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_SUCCESS", Value=0)]
    SHIP_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UnionResult")]
  public enum UnionResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_SUCCESS", Value=0)]
    UNION_SUCCESS = 0,
    
    /// <summary>
    /// The only non-success code in UnionResult, so a caller cannot tell failure causes apart.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_FAILURE", Value=1)]
    UNION_FAILURE = 1
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"FriendResult")]
  public enum FriendResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_SUCCESS", Value=0)]
    FRIEND_SUCCESS = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_FAILURE", Value=1)]
    FRIEND_FAILURE = 1,
    
    /// <summary>
    /// FriendResult separates a full list (2) from a general failure (1).
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_FULL", Value=2)]
    FRIEND_FULL = 2
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"TaskResult")]
  public enum TaskResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_SUCCESS", Value=0)]
    TASK_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"TowerResult")]
  public enum TowerResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TOWER_SUCCESS", Value=0)]
    TOWER_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"TopnResult")]
  public enum TopnResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"TOPN_SUCCESS", Value=0)]
    TOPN_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"MailResult")]
  public enum MailResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"MAIL_SUCCESS", Value=0)]
    MAIL_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"StoreResult")]
  public enum StoreResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"STORE_SUCCESS", Value=0)]
    STORE_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"NotifyResult")]
  public enum NotifyResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_SUCCESS", Value=0)]
    NOTIFY_SUCCESS = 0
  }
  
  /// <summary>
  /// Unlike its neighbours, NotifyType picks a category of notification rather than reporting an
  /// outcome, so its zero member is a real kind and not a success flag.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"NotifyType")]
  public enum NotifyType {
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_COMMON", Value=0)]
    NOTIFY_COMMON = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_WORLDBOSS", Value=1)]
    NOTIFY_WORLDBOSS = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_STORE", Value=2)]
    NOTIFY_STORE = 2
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"WorldbossResult")]
  public enum WorldbossResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_SUCCESS", Value=0)]
    WORLDBOSS_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ExpeditionResult")]
  public enum ExpeditionResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EXPEDITION_SUCCESS", Value=0)]
    EXPEDITION_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"EventResult")]
  public enum EventResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_SUCCESS", Value=0)]
    EVENT_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"RechargeResult")]
  public enum RechargeResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_SUCCESS", Value=0)]
    RECHARGE_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"SoulResult")]
  public enum SoulResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_SUCCESS", Value=0)]
    SOUL_SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"RelaxResult")]
  public enum RelaxResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"RELAX_SUCCESS", Value=0)]
    RELAX_SUCCESS = 0,
    
    /// <summary>
    /// Values 1 to 4 are status codes distinct from success, so callers must compare against each
    /// member and not treat any non-zero value the same.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RELAX_FIST_MATCHED", Value=1)]
    RELAX_FIST_MATCHED = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RELAX_FIST_ROUND", Value=2)]
    RELAX_FIST_ROUND = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RELAX_FIST_ATKED", Value=3)]
    RELAX_FIST_ATKED = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"RELAX_FIST_END", Value=4)]
    RELAX_FIST_END = 4
  }
  
  /// <summary>
  /// Its member is named SUCCESS, like Result's, and C# scopes members by enum, so code must write
  /// MilitaryResult.SUCCESS.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MilitaryResult")]
  public enum MilitaryResult {
    
    [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
    SUCCESS = 0
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LandResult")]
  public enum LandResult {
    
    /// <summary>
    /// Any value other than zero is one of the four specific login or registration outcomes listed
    /// below.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"LAND_SUCCESS", Value=0)]
    LAND_SUCCESS = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LAND_USER_NOT_EXIST", Value=1)]
    LAND_USER_NOT_EXIST = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LAND_PWD_INVALID", Value=2)]
    LAND_PWD_INVALID = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LAND_ACTCODE_INVALID", Value=3)]
    LAND_ACTCODE_INVALID = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LAND_USER_EXIST", Value=4)]
    LAND_USER_EXIST = 4
  }
  
}

#endregion
