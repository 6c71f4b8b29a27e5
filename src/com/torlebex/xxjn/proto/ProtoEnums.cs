/*
 * Declares the protobuf-net enums used in game messages: result codes for activity, arena, bag,
 * chat and ectype, plus battle types, chat types, and role and union message, apply-state and job
 * codes. On each member the ProtoEnum attribute repeats the C# name and number, so the number
 * written on the wire is the declared one. Changing a number changes the encoded value, so both
 * ends of the protocol must agree on it. Several enums start at 1, so 0, the default of every
 * enum, names no member in them.
 */
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [ProtoContract(Name = "ActivityResult")]
    public enum ActivityResult
    {
        /// <summary>
        /// Value 0 is also the type's default, so an unset ActivityResult reads as
        /// ACTIVITY_SUCCESS.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITY_SUCCESS", Value = 0)]
        ACTIVITY_SUCCESS = 0,
        /// <summary>
        /// The Name string copies the member spelling as it stands.
        /// </summary>
        [ProtoEnum(Name = "ACTIVITU_FALID", Value = 1)]
        ACTIVITU_FALID = 1,
        [ProtoEnum(Name = "ACTIVITY_NOREWARD", Value = 2)]
        ACTIVITY_NOREWARD = 2,
    }

    [ProtoContract(Name = "ArenaResult")]
    public enum ArenaResult
    {
        /// <summary>
        /// The only member is 0, the type's default, so an unset ArenaResult equals ARENA_SUCCESS;
        /// BagResult, ChatResult and EctypeResult follow the same single-member pattern.
        /// </summary>
        [ProtoEnum(Name = "ARENA_SUCCESS", Value = 0)]
        ARENA_SUCCESS = 0,
    }

    [ProtoContract(Name = "BagResult")]
    public enum BagResult
    {
        [ProtoEnum(Name = "BAG_SUCCESS", Value = 0)]
        BAG_SUCCESS = 0,
    }

    [ProtoContract(Name = "BattleType")]
    public enum BattleType
    {
        /// <summary>
        /// Numbering starts at 1, so default(BattleType) is 0 and names no battle type.
        /// </summary>
        [ProtoEnum(Name = "BATTLE_ECTYPE", Value = 1)]
        BATTLE_ECTYPE = 1,
        [ProtoEnum(Name = "BATTLE_ARENA", Value = 2)]
        BATTLE_ARENA = 2,
        [ProtoEnum(Name = "BATTLE_EVENT", Value = 3)]
        BATTLE_EVENT = 3,
        [ProtoEnum(Name = "BATTLE_TOWER", Value = 4)]
        BATTLE_TOWER = 4,
        [ProtoEnum(Name = "BATTLE_MILITARY", Value = 5)]
        BATTLE_MILITARY = 5,
    }

    [ProtoContract(Name = "ChatResult")]
    public enum ChatResult
    {
        [ProtoEnum(Name = "CHAT_SUCCESS", Value = 0)]
        CHAT_SUCCESS = 0,
    }

    [ProtoContract(Name = "ChatType")]
    public enum ChatType
    {
        /// <summary>
        /// Chat types run from 0 to 3; CHAT_WORLD, at 0, is the default of the type.
        /// </summary>
        [ProtoEnum(Name = "CHAT_WORLD", Value = 0)]
        CHAT_WORLD = 0,
        [ProtoEnum(Name = "CHAT_GUILD", Value = 1)]
        CHAT_GUILD = 1,
        [ProtoEnum(Name = "CHAT_PRIVATE", Value = 2)]
        CHAT_PRIVATE = 2,
        [ProtoEnum(Name = "CHAT_NOTIFICATION", Value = 3)]
        CHAT_NOTIFICATION = 3,
    }

    [ProtoContract(Name = "EctypeResult")]
    public enum EctypeResult
    {
        [ProtoEnum(Name = "ECTYPE_SUCCESS", Value = 0)]
        ECTYPE_SUCCESS = 0,
    }

    [ProtoContract(Name = "Enum_Role_Message_Type")]
    public enum Enum_Role_Message_Type
    {
        /// <summary>
        /// Values 1 to 6 match the numeric suffix of each name, and 0 names no message type.
        /// </summary>
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_1", Value = 1)]
        ROLE_MESSAGE_TYPE_1 = 1,
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_2", Value = 2)]
        ROLE_MESSAGE_TYPE_2 = 2,
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_3", Value = 3)]
        ROLE_MESSAGE_TYPE_3 = 3,
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_4", Value = 4)]
        ROLE_MESSAGE_TYPE_4 = 4,
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_5", Value = 5)]
        ROLE_MESSAGE_TYPE_5 = 5,
        [ProtoEnum(Name = "ROLE_MESSAGE_TYPE_6", Value = 6)]
        ROLE_MESSAGE_TYPE_6 = 6,
    }

    [ProtoContract(Name = "Enum_Union_Apply_State")]
    public enum Enum_Union_Apply_State
    {
        /// <summary>
        /// Apply states run from 1 to 4, each equal to its name's suffix.
        /// </summary>
        [ProtoEnum(Name = "APPLY_STATE_1", Value = 1)]
        APPLY_STATE_1 = 1,
        [ProtoEnum(Name = "APPLY_STATE_2", Value = 2)]
        APPLY_STATE_2 = 2,
        [ProtoEnum(Name = "APPLY_STATE_3", Value = 3)]
        APPLY_STATE_3 = 3,
        [ProtoEnum(Name = "APPLY_STATE_4", Value = 4)]
        APPLY_STATE_4 = 4,
    }

    [ProtoContract(Name = "Enum_Union_Job")]
    public enum Enum_Union_Job
    {
        /// <summary>
        /// Job codes run from 1 to 4 in declaration order; 0 names no job.
        /// </summary>
        [ProtoEnum(Name = "JOB_HUI_ZHANG", Value = 1)]
        JOB_HUI_ZHANG = 1,
        [ProtoEnum(Name = "JOB_FU_HUI_ZHANG", Value = 2)]
        JOB_FU_HUI_ZHANG = 2,
        [ProtoEnum(Name = "JOB_JING_YING", Value = 3)]
        JOB_JING_YING = 3,
        [ProtoEnum(Name = "JOB_PU_TONG", Value = 4)]
        JOB_PU_TONG = 4,
    }

    [ProtoContract(Name = "Enum_Union_Message_Type")]
    public enum Enum_Union_Message_Type
    {
        /// <summary>
        /// Ten message types, each numbered by the name's suffix from 1 to 10.
        /// </summary>
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_1", Value = 1)]
        UNION_MESSAGE_TYPE_1 = 1,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_2", Value = 2)]
        UNION_MESSAGE_TYPE_2 = 2,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_3", Value = 3)]
        UNION_MESSAGE_TYPE_3 = 3,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_4", Value = 4)]
        UNION_MESSAGE_TYPE_4 = 4,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_5", Value = 5)]
        UNION_MESSAGE_TYPE_5 = 5,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_6", Value = 6)]
        UNION_MESSAGE_TYPE_6 = 6,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_7", Value = 7)]
        UNION_MESSAGE_TYPE_7 = 7,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_8", Value = 8)]
        UNION_MESSAGE_TYPE_8 = 8,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_9", Value = 9)]
        UNION_MESSAGE_TYPE_9 = 9,
        [ProtoEnum(Name = "UNION_MESSAGE_TYPE_10", Value = 10)]
        UNION_MESSAGE_TYPE_10 = 10,
    }
}
