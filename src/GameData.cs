/// <summary>
/// Plain settings record for one player: audio switches, one switch per push-notification type,
/// battle playback options, and a key that ties a saved copy to this device. GameDataManager writes
/// this record to XML and reads it back, and keeps it as the current settings.
/// </summary>
public class GameData
{
    public string key; //用户的唯一识别码 用于文件加密效验
   //一、普通设置

    public bool bMusicEnable;//音乐开关
    public bool bSoundEnable;//音效开关
    //二、 推送通知
    public bool bNoticeBossEnable; //推送提醒---联合作战开始通知
    public bool bNoticeEnergyFullEnable;//推送提醒---能源箱已满
    public bool bNoticeEnergySupplyEnable;//推送提醒---领取能源箱
    public bool bNoticeBuildFreeEnable;//推送提醒--基地免费建造完成时提醒
    public bool bNoticeExpeditionCompleteEnable;//推送提醒：能源星球探索完成提醒
    public bool bNoticeStoreRefreshEnable;//推送提醒：星际商店已刷新

    //三、战斗流程中的设置
    public GameDataManager.SpeedRate bSpeedRate; // 战斗播放速度---
    public GameDataManager.CurMotherShipMode bAutoPlay; //是否自动战斗

    /// <summary>
    /// A new player starts with every switch on, the speed rate at ONE and auto battle off.
    /// </summary>
    public GameData()
    {
        bMusicEnable = true;
        bSoundEnable = true;
        bNoticeBossEnable = true;
        bNoticeEnergyFullEnable = true;
        bNoticeEnergySupplyEnable = true;
        bNoticeBuildFreeEnable = true;
        bNoticeExpeditionCompleteEnable = true;
        bNoticeStoreRefreshEnable = true;
        bSpeedRate = GameDataManager.SpeedRate.ONE;
        bAutoPlay = GameDataManager.CurMotherShipMode.none;
    }
}
