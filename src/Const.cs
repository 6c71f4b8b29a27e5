/// <summary>
/// Constant groups the battle result screens name: BattleExp.type, and the const table ids of
/// the event (duel) win rewards.
/// </summary>
public static class Const
{
    /// <summary>Const table id of the level that opens the mothership's auto mode.</summary>
    public const int MOTHERSHIP_AUTO = ConstForClient.BATTLE_AUTO_OPEN_LEVEL;

    /// <summary>
    /// BattleExp.type: the role's experience or a soul's. The code gives no numbers; 0 (a type
    /// left unset) is neither.
    /// </summary>
    public static class BATTLE_EXP_TYPE
    {
        public const int ROLE = 1;
        public const int SOUL = 2;
    }

    /// <summary>Const table ids of the prestige and rank points an event win adds.</summary>
    public static class CONF_KEY
    {
        public const int EVENT_DAY_AWARD1 = ConstForClient.EVENT_SHENGWANG_WIN;
        public const int EVENT_DAY_AWARD2 = ConstForClient.EVENT_JUNXIAN_WIN;
    }
}
