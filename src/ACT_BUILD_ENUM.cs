/// <summary>
/// Positions of the build events' on/off flags in ActiveManger.actStateList, which
/// GGameMsgProcess.AddActStateList fills in a fixed order (BuildGold at 14 to BuildRateSoul at 17).
/// </summary>
public enum ACT_BUILD_ENUM
{
    ACT_MANU_GOLD10 = 14,
    ACT_MANU_SOUL_DIAMOND10 = 15,
    ACT_MANU_EQUIP_DIAMOND10 = 16,
    ACT_MANU_VIP_DIAMOND10 = 17,
}
