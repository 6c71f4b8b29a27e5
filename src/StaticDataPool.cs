/*
 * Builds and holds the game's static configuration tables. Each public field is a pool object
 * filled from one text table: mStart fills nearly all of them, and LoadLoginDataText fills the
 * three read under Login/. Every table takes the same path. Its text asset is split at '\n' into
 * an array of lines, and that array goes to the pool's AddData. LoadData picks the source, reading
 * Resources when GameMain.Instance.needLoadLocalTable is set and a combined asset bundle
 * otherwise, while LoadLoginDataText always reads Resources. Both methods assign new pool
 * instances, so a field keeps its default until its method has run, and a repeat call swaps in
 * freshly filled pools.
 */
using System;
using JNDebugger;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Derives from Singleton&lt;StaticDataPool&gt;. Every pool here is a public instance field, so
/// callers read the tables from the instance on which mStart and LoadLoginDataText were called.
/// </summary>
public class StaticDataPool : Singleton<StaticDataPool>
{
    /// <summary>
    /// Filled in mStart from Data/cfg_soul. Field names and table file names often differ, so trace
    /// a table by the path string passed to LoadData rather than by the field name.
    /// </summary>
    public ConfigHeroPool configHeroPool;
    /// <summary>
    /// 兵种
    /// </summary>
    public ConfigBingZhongPool configBingZhongPool;



    /// <summary>
    /// 购买体力列表
    /// </summary>
    public ConfigBuyEnergyPool configBuyEnergyPool;



    /// <summary>
    /// 配置VIP池
    /// </summary>
    public ConfigVipPool configVipPool;
    /// <summary>
    /// 配置VIP描述池
    /// </summary>
    public ConfigVipDescPool configVipDescPool;

    /// <summary>
    /// 配置第一名池
    /// </summary>
    public ConfigFistTitlePool configFistTitlePool;
    /// <summary>
    /// 屏蔽词语
    /// </summary>
    public ConfigMaskWordPool configMaskWordPool;
    /// <summary>
    /// 战力基础系数
    /// </summary>
    public ConfigPowerPool configPowerPool;
    /// <summary>
    /// 加载界面数据
    /// </summary>
    public ConfigLoadPool configLoadPool;

    /// <summary>
    /// 配置常量池
    /// </summary>
    public CfgConstVoPool configConstPool;
    /// <summary>
    /// 物品的配置池
    /// </summary>
    public ConfigItemPool configItemPool;
    /// <summary>
    /// 装备分解配置的品质池
    /// </summary>
    public ConfigSplitManuPool configSplitManuPool;
    /// <summary>
    /// 装备制造的配置池
    /// </summary>
    public ConfigManuPool configManuPool;

    /// <summary>
    /// 技能配置池
    /// </summary>
    public ConfigSkillPoolV2 configSkillPoolV2;
    /// <summary>
    /// 主动技能图标池
    /// </summary>
    public ConfigActiveSkillViewPoolV2 configActiveSkillViewPoolV2;

    /// <summary>
    /// 战船技能图标池
    /// </summary>
    public ConfigShipSkillViewPoolV2 configShipSkillViewPoolV2;
    /// <summary>
    /// BUF配置池
    /// </summary>
    public ConfigBuffPoolV2 configBuffPoolV2;
    /// <summary>
    /// BUFF图标池
    /// </summary>
    public ConfigBuffViewPoolV2 configBuffViewPoolV2;
    /// <summary>
    /// 区域特效配置池
    /// </summary>
    public ConfigAreanFxPoolV2 configAreanFxPoolV2;
    /// <summary>
    /// 单体特效配置池
    /// </summary>
    public ConfigSingleFxPoolV2 configSingleFxPoolV2;
    /// <summary>
    /// 子弹特效配置池
    /// </summary>
    public ConfigLiZiPaoFxPoolV2 configLiZiPaoFxPoolV2;
    /// <summary>
    /// BUFF特效配置池
    /// </summary>
    public ConfigBuffFxPoolV2 configBuffFxPoolV2;
    /// <summary>
    /// 全屏特效配置
    /// </summary>
    public ConfigAllSingleFxPoolV2 configAllSingleFxPoolV2;
    /// <summary>
    /// 发射者特效配置
    /// </summary>
    public ConfigInvokerSingleFxPoolV2 configInvokerSingleFxPoolV2;
    /// <summary>
    /// 摄像机震动特效配置
    /// </summary>
    public ConfigCameraShakeInfoPoolV2 configCameraShakeInfoPoolV2;
    /// <summary>
    /// 召唤师技能梯队列表
    /// </summary>
    public ConfigZhaoHuanPoolV2 configZhaoHuanPoolV2;

    /// <summary>
    /// 战船配置池
    /// </summary>
    public ConfigShipPool configShipPool;
    /// <summary>
    /// 战船装备配置池
    /// </summary>
    public ConfigShipEquipPool configShipEquipPool;
    /// <summary>
    /// 战船技能
    /// </summary>
    public ConfigShipSkillPool configShipSkillPool;
    /// <summary>
    /// 战船技能解锁
    /// </summary>
    public ConfigShipSkillSlotUnlockPool configShipSkillSlotUnlockPool;
    /// <summary>
    /// 战船等级升级
    /// </summary>
    public ConfigShipLevelUpPool configShipUpdatePool;
    /// <summary>
    /// 战船Buff
    /// </summary>
    public ConfigShipBuffPool configShipBuffPool;
    /// <summary>
    /// 战船战斗配置
    /// </summary>
    public ConfigShipFightPoolV2 configShipFightPoolV2;


    /// <summary>
    /// 签到配置池
    /// </summary>
    public ConfigSignInPool configSignInPool;

    /// <summary>
    /// 成长基金池
    /// </summary>
    public ConfigFundRewardPool configFundRewardPool;
    /// <summary>
    /// 成长基金配置池
    /// </summary>
    public CfgGrowFundPool configGrowFundPool;

    /// <summary>
    /// 装备强化
    /// </summary>
    public CfgEquipStrenthPool configEquipStrenthPool;

    /// <summary>
    /// 充值商店
    /// </summary>
    public ConfigRechargeStorePool configRechargeStorePool;

    /// <summary>
    /// 日常任务
    /// </summary>
    public ConfigDailyTaskPool configDailyTaskPool;

    /// <summary>
    /// 成就任务
    /// </summary>
    public ConfigTaskPool configTaskPool;

    /// <summary>
    /// 随机名称
    /// </summary>
    public ConfigRandomNamePool configRandomNamePool;

    /// <summary>
    /// 错误码描述
    /// </summary>
    public ConfigErrorCodePool configErrorCodePool;
    /// <summary>
    /// 节数据池
    /// </summary>
    public StaticEctypeChapterDataPool chapterConfigPool;
    /// <summary>
    /// 副本数据池
    /// </summary>
    public StaticEctypePool staticEctypePool;
    /// <summary>
    /// 节章奖励数据池
    /// </summary>
    public CfgEctypeChapterRewardDatatPool ectypeChapterRewardDatatPool;
    /// <summary>
    /// 竞技场称号标题
    /// </summary>
    public StaticCfgArenaTitleVoDataPool arenaTitleConfigPool;
    /// <summary>
    /// 竞技场排名奖励
    /// </summary>
    public StaticCfgArenaRankRewardVoDataPool arenaRankRewardConfigPool;
    /// <summary>
    /// 冲塔连胜奖励
    /// </summary>
    public StaticCfgEventChapterVoDataPool CfgEventChapterVoDataPool;


    /// <summary>
    /// Filled in mStart from Data/cfg_ntower, right after the event chapter and chapter reward
    /// tables and before cfg_tower_event.
    /// </summary>
    public StaticCfgTowerVoDataPool cfgTowerVoDataPool;
    /// <summary>
    /// 商店
    /// </summary>
    public ConfigStorePool configStorePool;
    /// <summary>
    /// 黑市商店
    /// </summary>
    public ConfigBlackMarketPool configBlackMarketPool;
    /// <summary>
    /// VIP商店
    /// </summary>
    public ConfigVipStorePool configVIPStorePool;
    /// <summary>
    /// 对决商店物品池
    /// </summary>
    public ConfigGaoDaStorePool configGaoDaStorePool;
    /// <summary>
    /// 天榜竞技场商店物品池
    /// </summary>
    public ConfigFistStorePool configFistStorePool;

    /// <summary>
    /// 冲塔事件数据池
    /// </summary>
    public StatcCfgTowerEventVoDataPool cfgTowerEventVoDataPool;
    /// <summary>
    /// 位置坐标池
    /// </summary>
    public CfgDrawPosDataPool cfgDrawPosDataPool;

    /// <summary>
    /// 竞技场商店
    /// </summary>
    public StaticCfgArenaStoreVoDataPool arenaStoreVoDataPool;

    /// <summary>
    /// 神之塔商店
    /// </summary>
    public CfgTowerStoreVoDataPool cfgTowerStoreVoDataPool;

    /// <summary>
    /// 头像框池
    /// </summary>
    public StaticHeadFramePool staticHeadFramePool;

    /// <summary>
    /// Declared with its full namespace, Assets.Scripts.StaticPool. mStart fills it from
    /// Data/cfg_Guide and then calls AddJumpID on the same instance.
    /// </summary>
    public Assets.Scripts.StaticPool.StaticStaticGuideVoPoolEx staticStaticGuideVoPool;
    /// <summary>
    /// Filled from Data/cgf_firtfight. The path is spelled this way in the load call, so renaming
    /// the asset means changing that string too.
    /// </summary>
    public ConfignNewBattleGuidePool configNewBattleGuidePool;

    /// <summary>
    /// 活动:限时礼包
    /// </summary>
    public StaticActTimeExchangePool staticActTimeExchangePool;
    /// <summary>
    /// 活动:限时团购
    /// </summary>
    public StaticActTimeGroupBuyPool staticActTimeGroupBuyPool;
    /// <summary>
    /// 活动:限时特惠
    /// </summary>
    public StaticActTimeBuyPool staticActTimeBuyPool;
    /// <summary>
    /// 活动:一元购
    /// </summary>
    public StaticActBuyWithOnePool staticActBuyWithOnePool;
    /// <summary>
    /// 活动:累计充值
    /// </summary>
    public StaticActRechargeGiftPool staticActRechargeGiftPool;
    /// <summary>
    /// 活动:累计消费
    /// </summary>
    public StaticActRechargeGiftPool staticActExpenseGiftPool;
    /// <summary>
    /// 活动:充值翻倍
    /// </summary>
    public StaticActRechargeGiftPool staticActRechargeMorePool;
    /// <summary>
    /// 活动:基金返还
    /// </summary>
    public StaticActRechargeGiftPool staticActFundBackPool;

    /// <summary>
    /// 限时福利
    /// </summary>
    public StaticWealWeekPool staticWealWeekPool;

    /// <summary>
    /// 活动界面表
    /// </summary>
    public StaticActivityPool staticActivityPool;

    /// <summary>
    /// 翻牌道具表
    /// </summary>
    public StaticDialDropPool staticDialDropPool;

    /// <summary>
    /// 战役剧情配置表
    /// </summary>
    public ConfigStoryDialogPool configStoryDialogPool;

    /// <summary>
    /// 世界BOSS详细数据表
    /// </summary>
    public StaticWorldBossDetailVoPool staticWorldBossDetailVoPool;
    /// <summary>
    /// 世界BOSS领取奖励详细表
    /// </summary>
    public StaticWorldBossPickPrizeDetailPool staticWorldBossPickPrizeDetailPool;
    /// <summary>
    /// 世界BOSS血量奖励表
    /// </summary>
    public StaticWorldBossHpPool staticWorldBossHpPool;
    /// <summary>
    /// 世界Boss其他常量表
    /// </summary>
    public StaticWorldBossClientVoPool staticWorldBossClientVoPool;
    /// <summary>
    /// 世界Boss排名奖励 
    /// </summary>
    public StaticWorldBossRankAwardPool staticWorldBossRankRewardPool;
    /// <summary>
    /// 世界Boss隐藏语言表
    /// </summary>
    public StaticWorldBossTalkPool staticWorldBossTalkPool;

    /// <summary>
    /// 红钻类型
    /// </summary>
    public StaticRubyTypePool staticRubyTypePool;

    /// <summary>
    /// 多语言表
    /// </summary>
    public StaticLanguagePool staticLanguagePool;

    /// <summary>
    /// 功能开启(解锁)表
    /// </summary>
    public Assets.Scripts.StaticPool.StaticUnlockPoolEx staticUnlockPool;

    /// <summary>
    /// 公会捐赠
    /// </summary>
    public ConfigUnionDonatePool configUnionDonatePool;
    /// <summary>
    /// 公会徽章
    /// </summary>
    public ConfigUnionEmblemPool configUnionEmblemPool;
    /// <summary>
    /// 公会等级
    /// </summary>
    public ConfigUnionLevelPool configUnionLevelPool;
    /// <summary>
    /// 公会等级所需要的头像框
    /// </summary>
    public ConfigUnionLevelFramePool configUnionLevelFramePool;

    /// <summary>
    /// 神域(远征)
    /// </summary>
    public ConfigExpeditionPool staticExpeditionPool;
    /// <summary>
    /// 神域队伍最大等级
    /// </summary>
    public ConfigExpeditionMaxTeamPool staticExpeditionMaxTeamPool;

    //新增加配置表
    public Config_Job_Info_pool configJobInfopool;
    /// <summary>
    /// Filled from Data/cfg_suit_equip, just before the pro table on the next field is loaded from
    /// Data/cfg_suit_equip_pro.
    /// </summary>
    public Config_Suit_Equip_pool configSuitEquipPool;
    /// <summary>
    /// Filled from Data/cfg_suit_equip_pro in mStart, directly after configSuitEquipPool.
    /// </summary>
    public Config_Suit_Equip_Pro_pool configSuitEquipProPool;
    /// <summary>
    /// //每日累充礼包
    /// </summary>
    public ConfigActPaymentFirstAndOverRechargeGiftPool configActPaymentFirstAndOverRechargeGift;
    /// <summary>
    /// VIP红包配置
    /// </summary>
    public ConfigActVipPool configActVip;
    /// <summary>
    /// 成长基金
    /// </summary>
    public ConfigActGrowUpFundPool configActGrowUpFundPool;
    /// <summary>
    /// 幸运紫晶
    /// </summary>
    public ConfigActLuckyPool configActLuckyPool;
    /// <summary>
    /// 幸运礼包
    /// </summary>
    public ConfigActLuckyPackagePool configActLuckyPackagePool;
    /// <summary>
    /// 推送狂欢
    /// </summary>
    public ConfigCarnivalActivityPool_1 configCarnivalActivity_1;
    /// <summary>
    /// Filled from Data/cfg_act_carnival_2 with the one-argument AddData, like the other two
    /// ConfigCarnivalActivityPool fields.
    /// </summary>
    public ConfigCarnivalActivityPool_2 configCarnivalActivity_2;
    /// <summary>
    /// Filled from Data/cfg_act_carnival_final. This is a different type and file from
    /// config_carnival_final, which reads Data/cfg_carnival_final.
    /// </summary>
    public ConfigCarnivalActivityPool_final configCarnivalActivity_final;
    /// <summary>
    ///  1竞技场冲塔次数
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_arena_atk_num_pool;
    /// <summary>
    /// 13 竞技场突破前X名
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_arena_top_rank_Pool;
    /// <summary>
    /// 14竞技场冲塔胜场
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_arena_win_num_Pool;
    /// <summary>
    /// 17冲塔N节
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_ectype_hard_pass_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_ectype_pass with integer argument 14. All the
    /// Config_Carnival_All_Pool fields share one type and differ only by file and that integer.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_ectype_pass_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_equip_quality_num with integer argument 15.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_equip_quality_num_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_equip_quality_strength_num with integer argument 15.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_equip_quality_strength_num_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_expedition with integer argument 14.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_expedition_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_forces_war_win with integer argument 14.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_forces_war_win_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_get_strength_material with integer argument 15.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_get_strength_material_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_role_level with integer argument 14.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_role_level_Pool;
    /// <summary>
    ///     11 指定魂品质数量
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_soul_quality_num_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_soul_skill_unlock with integer argument 15.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_soul_skill_unlock_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_soul_skill_up_num with integer argument 14.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_soul_skill_up_num_Pool;
    /// <summary>
    /// Filled from Data/cfg_carnival_tower_win with integer argument 14, the last of the
    /// shared-type carnival pools.
    /// </summary>
    public Config_Carnival_All_Pool config_carnival_tower_win_Pool;

    /// <summary>
    /// A separate type from the Config_Carnival_All_Pool fields. It is filled from
    /// Data/cfg_carnival_final through the one-argument AddData, with no integer.
    /// </summary>
    public Config_carnival_final config_carnival_final;

    /// <summary>
    /// 军团战奖励
    /// </summary>
    public ConfigCfgWarWinVoPool staticCfgWarWinVoPool;
    /// <summary>
    ///军团战每日排名奖励表
    /// </summary>
    public ConfigCfgWarRankVoPool staticCfgWarRankVoPool;
    /// <summary>
    /// 军团战赛场积分奖励表
    /// </summary>
    public ConfigCfgWarIntegralVoPool staticCfgWarIntegalVoPool;
    /// <summary>
    ///军团战赛季选择的商船表
    /// </summary>
    public ConfigCfgMilitaryForcesWarShipVoPool staticCfgMilitaryForcesWarShipVoPool;
    /// <summary>
    ///军团战奖励公告
    /// </summary>
    public ConfigCfgForcesWarAnnouncementVoPool staticCfgForcesWarAnnouncementVoPool;

    //在线礼包
    public Config_Online_Gift_pool config_Online_Gift_pool;
    //7日礼包
    public Config_Seven_Days_pool config_Seven_Days_pool;
    //等级基金
    public Config_Level_Up_pool config_Level_Up_pool;
    /// <summary>
    /// cfg_refactoring_attribute
    /// </summary>
    public Config_Refactoring_Attribute_Pool configRefactoringAttributePool;

    /// <summary>
    /// Filled from Data/cfg_girl_sound in mStart.
    /// </summary>
    public Config_Girl_Sound configGirlSound;

    /// <summary>
    /// Filled from Data/cfg_union_store, not a file named after guild.
    /// </summary>
    public Config_Guild_Store configGuildStore;

    /// <summary>
    /// Filled from Data/cfg_event_box in mStart.
    /// </summary>
    public Config_Event_Box configEventBox;
    /// <summary>
    /// Filled from Data/cfg_185Server, with the path's mixed case kept as written.
    /// </summary>
    public Config_185Server_Pool config185ServerPool;
    /// <summary>
    /// Filled from Data/cfg_login_reward in mStart.
    /// </summary>
    public Config_Login_Reward_Pool configLoginRewardPool;
    
    /// <summary>
    /// 隐藏魂技解锁池
    /// </summary>
    public Config_Soul_Skill_Hide_Pool configSoulSkillHidePool;

    /// <summary>
    /// 服务器重连确定信息池
    /// </summary>
    public ConfigGameStartPool configGameStartPool;
    /// <summary>
    /// 语言版本池
    /// </summary>
    public ConfigLanguageVesionPool configLanguageVesionPool;
    /// <summary>
    /// 奖励显示池
    /// </summary>
    public ConfigRewardShowPool configRewardShowPool;
    /// <summary>
    /// 兑换码池
    /// </summary>
    public ConfigRechargeCodePool configRechargeCodePool;
    /// <summary>
    /// 生命之树技能池
    /// </summary>
    public CfgShipSkillLevelUpPool cfgShipSkillLevelUpPool;

    /// <summary>
    /// Set only by LoadLoginDataText, from Login/cfg_contrast_yj through Resources.Load. mStart
    /// never touches it, so it stays at its default until the login load has run.
    /// </summary>
    public CfgContrastYJPool cfgContrastYJPool;



    /// <summary>
    /// 加载登录显示标识符页面所需要的数据
    /// </summary>
    public void LoadLoginDataText()
    {
        // A fresh pool is created before any reading, so rows from an earlier call are never
        // appended to the instance that callers already hold.
        configGameStartPool = new ConfigGameStartPool();
        // Loaded with Resources.Load directly instead of through LoadData. The read therefore
        // ignores needLoadLocalTable and always comes from a Resources folder, by path without a
        // file extension.
        TextAsset infoGameTxt = Resources.Load("Login/cfg_game_start", typeof(TextAsset)) as TextAsset;
        // Resources.Load returns null when nothing exists at the path, and the as cast also yields
        // null for an asset that is not a TextAsset. Either case is reported through
        // Debugger.LogError with the file name.
        if (infoGameTxt == null)
        {
            Debugger.LogError("cfg_game_start.txt no exsit");
        }
        // String.Split('\n') leaves any '\r' at the end of each line of a CRLF file. It also adds
        // an empty last entry when the text ends with a newline: "a\nb\n" gives {"a", "b", ""}.
        // AddData receives that raw array.
        configGameStartPool.AddData(infoGameTxt.text.Split('\n'));


        // Second login table, built and filled the same way from Login/cfg_language_version. It
        // does not depend on the game start table loaded above.
        configLanguageVesionPool = new ConfigLanguageVesionPool();
        TextAsset languageVesionTxt = Resources.Load("Login/cfg_language_version", typeof(TextAsset)) as TextAsset;
        if (languageVesionTxt == null)
        {
            Debugger.LogError("cfg_language_version.txt no exsit");
        }
        // The same Split rules apply: one array entry per '\n', with a trailing empty entry if the
        // file ends in a newline.
        configLanguageVesionPool.AddData(languageVesionTxt.text.Split('\n'));

        // Third login table, from Login/cfg_contrast_yj. It is also read straight from Resources,
        // so it is available without the asset bundle manager.
        cfgContrastYJPool = new CfgContrastYJPool();
        TextAsset infoContrastYJText = Resources.Load("Login/cfg_contrast_yj", typeof(TextAsset)) as TextAsset;
        if (infoContrastYJText == null)
        {
            Debugger.LogError("cfg_contrast_yi.txt no exsit");
        }
        // Filled with the raw line array exactly like the two tables above.
        cfgContrastYJPool.AddData(infoContrastYJText.text.Split('\n'));
    }


    /// <summary>
    /// Fills every pool except the three login tables, one table at a time in the order written.
    /// Each step builds a new pool and passes it the lines LoadData returns for a path under Data/.
    /// Because every read goes through LoadData, GameMain.Instance must exist before this runs.
    /// When needLoadLocalTable is false, ResourcesManager must also be able to open the combined
    /// bundles.
    /// </summary>
    public void mStart()
    {
        // Marks the start of table loading in the debug log, so a failure logged by LoadData can
        // be placed after it.
        Debugger.Log(" StaticDataPool ");


        #region 加载各类表



        // Paths carry no extension. The same string serves as a Resources path or as a bundle key,
        // depending on the branch LoadData takes.
        configErrorCodePool = new ConfigErrorCodePool();
        configErrorCodePool.AddData(LoadData("Data/cfg_errcode"));

        // The field name starts with an upper-case letter, unlike its neighbours. Use the name as
        // it stands when reading this pool elsewhere.
        CfgEventChapterVoDataPool = new StaticCfgEventChapterVoDataPool();
        CfgEventChapterVoDataPool.AddData(LoadData("Data/cfg_event_chapter"));

        ectypeChapterRewardDatatPool = new CfgEctypeChapterRewardDatatPool();
        ectypeChapterRewardDatatPool.AddData(LoadData("Data/cfg_ectype_chapter_reward"));

        cfgTowerVoDataPool = new StaticCfgTowerVoDataPool();
        cfgTowerVoDataPool.AddData(LoadData("Data/cfg_ntower"));

        cfgTowerEventVoDataPool = new StatcCfgTowerEventVoDataPool();
        cfgTowerEventVoDataPool.AddData(LoadData("Data/cfg_tower_event"));

        chapterConfigPool = new StaticEctypeChapterDataPool();
        chapterConfigPool.AddData(LoadData("Data/cfg_ectype_chapter"));

        staticEctypePool = new StaticEctypePool();
        staticEctypePool.AddData(LoadData("Data/cfg_ectype"));

        arenaTitleConfigPool = new StaticCfgArenaTitleVoDataPool();
        arenaTitleConfigPool.AddData(LoadData("Data/cfg_arena_title"));

        arenaRankRewardConfigPool = new StaticCfgArenaRankRewardVoDataPool();
        arenaRankRewardConfigPool.AddData(LoadData("Data/cfg_arena_rank_reward"));

        arenaStoreVoDataPool = new StaticCfgArenaStoreVoDataPool();
        arenaStoreVoDataPool.AddData(LoadData("Data/cfg_arena_store"));

        cfgTowerStoreVoDataPool = new CfgTowerStoreVoDataPool();
        cfgTowerStoreVoDataPool.AddData(LoadData("Data/cfg_tower_store"));

        // The hero pool reads Data/cfg_soul. The file name is the only link between a pool and its
        // table here.
        configHeroPool = new ConfigHeroPool();
        configHeroPool.AddData(LoadData("Data/cfg_soul"));

        configBingZhongPool = new ConfigBingZhongPool();
        configBingZhongPool.AddData(LoadData("Data/cfg_bingzhong"));

        configBuyEnergyPool = new ConfigBuyEnergyPool();
        configBuyEnergyPool.AddData(LoadData("Data/cfg_buy_energy"));

        configItemPool = new ConfigItemPool();
        configItemPool.AddData(LoadData("Data/cfg_item"));

        // configSplitManuPool reads Data/cfg_quality, not a file named after splitting.
        configSplitManuPool = new ConfigSplitManuPool();
        configSplitManuPool.AddData(LoadData("Data/cfg_quality"));

        configManuPool = new ConfigManuPool();
        configManuPool.AddData(LoadData("Data/cfg_manu"));


        configFistTitlePool = new ConfigFistTitlePool();
        configFistTitlePool.AddData(LoadData("Data/cfg_fist_title"));

        configMaskWordPool = new ConfigMaskWordPool();
        // The mask word pool reads Data/cfg_ngword.
        configMaskWordPool.AddData(LoadData("Data/cfg_ngword"));

        configPowerPool = new ConfigPowerPool();
        configPowerPool.AddData(LoadData("Data/cfg_Power"));

        configLoadPool = new ConfigLoadPool();
        configLoadPool.AddData(LoadData("Data/cfg_Load"));


        configConstPool = new CfgConstVoPool();
        configConstPool.AddData(LoadData("Data/cfg_const_client"));


        // The V2 skill and effect pools that follow each read their own file, from cfg_skill_value
        // through cfg_invoker_single_fx.
        configSkillPoolV2 = new ConfigSkillPoolV2();
        configSkillPoolV2.AddData(LoadData("Data/cfg_skill_value"));

        configActiveSkillViewPoolV2 = new ConfigActiveSkillViewPoolV2();
        configActiveSkillViewPoolV2.AddData(LoadData("Data/cfg_active_skill_view"));

        configShipSkillViewPoolV2 = new ConfigShipSkillViewPoolV2();
        configShipSkillViewPoolV2.AddData(LoadData("Data/cfg_shipskill_view"));

        configBuffPoolV2 = new ConfigBuffPoolV2();
        configBuffPoolV2.AddData(LoadData("Data/cfg_buff"));

        configBuffViewPoolV2 = new ConfigBuffViewPoolV2();
        configBuffViewPoolV2.AddData(LoadData("Data/cfg_buff_view"));


        configAreanFxPoolV2 = new ConfigAreanFxPoolV2();
        configAreanFxPoolV2.AddData(LoadData("Data/cfg_area_fx"));

        configSingleFxPoolV2 = new ConfigSingleFxPoolV2();
        configSingleFxPoolV2.AddData(LoadData("Data/cfg_single_fx"));

        configLiZiPaoFxPoolV2 = new ConfigLiZiPaoFxPoolV2();
        configLiZiPaoFxPoolV2.AddData(LoadData("Data/cfg_lizi_fx"));

        configBuffFxPoolV2 = new ConfigBuffFxPoolV2();
        configBuffFxPoolV2.AddData(LoadData("Data/cfg_buff_fx"));

        configAllSingleFxPoolV2 = new ConfigAllSingleFxPoolV2();
        configAllSingleFxPoolV2.AddData(LoadData("Data/cfg_all_single_fx"));

        configInvokerSingleFxPoolV2 = new ConfigInvokerSingleFxPoolV2();
        configInvokerSingleFxPoolV2.AddData(LoadData("Data/cfg_invoker_single_fx"));

        configCameraShakeInfoPoolV2 = new ConfigCameraShakeInfoPoolV2();
        // This path and the Data/zhaohuan path below have no cfg_ prefix, unlike the other tables.
        configCameraShakeInfoPoolV2.AddData(LoadData("Data/cameraShakeInfo"));

        configZhaoHuanPoolV2 = new ConfigZhaoHuanPoolV2();
        configZhaoHuanPoolV2.AddData((LoadData("Data/zhaohuan")));

        configShipPool = new ConfigShipPool();
        configShipPool.AddData(LoadData("Data/cfg_ship"));

        configShipEquipPool = new ConfigShipEquipPool();
        configShipEquipPool.AddData(LoadData("Data/cfg_ship_equip"));

        configShipSkillPool = new ConfigShipSkillPool();
        configShipSkillPool.AddData(LoadData("Data/cfg_shipSkill"));

        configShipSkillSlotUnlockPool = new ConfigShipSkillSlotUnlockPool();
        configShipSkillSlotUnlockPool.AddData(LoadData("Data/cfg_ship_unlock"));

        // The field is named configShipUpdatePool, but its type is ConfigShipLevelUpPool and it
        // reads Data/cfg_ship_levelup.
        configShipUpdatePool = new ConfigShipLevelUpPool();
        configShipUpdatePool.AddData(LoadData("Data/cfg_ship_levelup"));

        configShipBuffPool = new ConfigShipBuffPool();
        configShipBuffPool.AddData(LoadData("Data/cfg_ship_buff"));

        configShipFightPoolV2 = new ConfigShipFightPoolV2();
        configShipFightPoolV2.AddData(LoadData("Data/cfg_ship_fight"));




        configSignInPool = new ConfigSignInPool();
        configSignInPool.AddData(LoadData("Data/cfg_sign_in"));

        // The grow fund config reads Data/cfg_grow_fund, and the next pool reads the matching
        // reward file Data/cfg_grow_fund_reward.
        configGrowFundPool = new CfgGrowFundPool();
        configGrowFundPool.AddData(LoadData("Data/cfg_grow_fund"));

        configFundRewardPool = new ConfigFundRewardPool();
        configFundRewardPool.AddData(LoadData("Data/cfg_grow_fund_reward"));

        configBlackMarketPool = new ConfigBlackMarketPool();
        configBlackMarketPool.AddData(LoadData("Data/cfg_black_store"));

        configStorePool = new ConfigStorePool();
        configStorePool.AddData(LoadData("Data/cfg_store"));

        configVIPStorePool = new ConfigVipStorePool();
        configVIPStorePool.AddData(LoadData("Data/cfg_vip_store"));


        // configGaoDaStorePool reads Data/cfg_mars_store.
        configGaoDaStorePool = new ConfigGaoDaStorePool();
        configGaoDaStorePool.AddData(LoadData("Data/cfg_mars_store"));


        configFistStorePool = new ConfigFistStorePool();
        configFistStorePool.AddData(LoadData("Data/cfg_fist_store"));

        configDailyTaskPool = new ConfigDailyTaskPool();
        configDailyTaskPool.AddData(LoadData("Data/cfg_daily_task"));


        configTaskPool = new ConfigTaskPool();
        configTaskPool.AddData(LoadData("Data/cfg_task"));


        configRandomNamePool = new ConfigRandomNamePool();
        configRandomNamePool.AddData(LoadData("Data/cfg_random_name"));

        cfgDrawPosDataPool = new CfgDrawPosDataPool();
        // cfgDrawPosDataPool reads Data/cfg_WinHeroPos.
        cfgDrawPosDataPool.AddData(LoadData("Data/cfg_WinHeroPos"));



        staticHeadFramePool = new StaticHeadFramePool();
        staticHeadFramePool.AddData(LoadData("Data/cfg_headframe"));

        staticStaticGuideVoPool = new Assets.Scripts.StaticPool.StaticStaticGuideVoPoolEx();
        staticStaticGuideVoPool.AddData(LoadData("Data/cfg_Guide"));
        // AddJumpID is called on the same instance only after AddData has given it the cfg_Guide
        // rows. Moving this call above AddData would run it on an empty pool.
        staticStaticGuideVoPool.AddJumpID();



        configNewBattleGuidePool = new ConfignNewBattleGuidePool();
        // The file name is cgf_firtfight as written. Both the local Resources branch and the
        // bundle branch look up exactly this string.
        configNewBattleGuidePool.AddData(LoadData("Data/cgf_firtfight"));



        staticWealWeekPool = new StaticWealWeekPool();
        staticWealWeekPool.AddData(LoadData("Data/cfg_weal_week"));

        staticActTimeExchangePool = new StaticActTimeExchangePool();
        staticActTimeExchangePool.AddData(LoadData("Data/cfg_act_time_exchange"));

        staticActTimeGroupBuyPool = new StaticActTimeGroupBuyPool();
        staticActTimeGroupBuyPool.AddData(LoadData("Data/cfg_act_group_buy"));

        staticActTimeBuyPool = new StaticActTimeBuyPool();
        staticActTimeBuyPool.AddData(LoadData("Data/cfg_act_time_buy"));

        staticActBuyWithOnePool = new StaticActBuyWithOnePool();
        staticActBuyWithOnePool.AddData(LoadData("Data/cfg_act_buy_with_one"));

        // Four fields share the StaticActRechargeGiftPool type: recharge gift, cost gift, recharge
        // more and fund back. Only the file each one reads tells them apart.
        staticActRechargeGiftPool = new StaticActRechargeGiftPool();
        staticActRechargeGiftPool.AddData(LoadData("Data/cfg_act_recharge_gift"));

        // staticActExpenseGiftPool reads Data/cfg_act_cost_gift into its own
        // StaticActRechargeGiftPool instance.
        staticActExpenseGiftPool = new StaticActRechargeGiftPool();
        staticActExpenseGiftPool.AddData(LoadData("Data/cfg_act_cost_gift"));

        // A third StaticActRechargeGiftPool instance, filled from Data/cfg_act_recharge_more.
        staticActRechargeMorePool = new StaticActRechargeGiftPool();
        staticActRechargeMorePool.AddData(LoadData("Data/cfg_act_recharge_more"));

        // A fourth StaticActRechargeGiftPool instance, filled from Data/cfg_act_fund_back.
        staticActFundBackPool = new StaticActRechargeGiftPool();
        staticActFundBackPool.AddData(LoadData("Data/cfg_act_fund_back"));

        staticActivityPool = new StaticActivityPool();
        staticActivityPool.AddData(LoadData("Data/cfg_activity"));

        staticDialDropPool = new StaticDialDropPool();
        staticDialDropPool.AddData(LoadData("Data/cfg_dial_drop"));

        configStoryDialogPool = new ConfigStoryDialogPool();
        configStoryDialogPool.AddData(LoadData("Data/cfg_story_dialog"));


        // The six world boss pools are loaded back to back, each from its own cfg_worldboss_*
        // file.
        staticWorldBossDetailVoPool = new StaticWorldBossDetailVoPool();
        staticWorldBossDetailVoPool.AddData(LoadData("Data/cfg_worldboss_detail"));

        staticWorldBossPickPrizeDetailPool = new StaticWorldBossPickPrizeDetailPool();
        staticWorldBossPickPrizeDetailPool.AddData(LoadData("Data/cfg_worldboss_pick_prize"));

        staticWorldBossHpPool = new StaticWorldBossHpPool();
        staticWorldBossHpPool.AddData(LoadData("Data/cfg_worldboss_hp_reward"));

        staticWorldBossClientVoPool = new StaticWorldBossClientVoPool();
        staticWorldBossClientVoPool.AddData(LoadData("Data/cfg_worldboss_client"));

        staticWorldBossRankRewardPool = new StaticWorldBossRankAwardPool();
        staticWorldBossRankRewardPool.AddData(LoadData("Data/cfg_worldboss_rank_reward"));

        staticWorldBossTalkPool = new StaticWorldBossTalkPool();
        staticWorldBossTalkPool.AddData(LoadData("Data/cfg_worldboss_talk"));

        configEquipStrenthPool = new CfgEquipStrenthPool();
        configEquipStrenthPool.AddData(LoadData("Data/cfg_equip_strenth"));

        staticLanguagePool = new StaticLanguagePool();
        staticLanguagePool.AddData(LoadData("Data/cfg_language"));

        staticRubyTypePool = new StaticRubyTypePool();
        staticRubyTypePool.AddData(LoadData("Data/cfg_ruby_type"));

        // The field holds the StaticUnlockPoolEx type from Assets.Scripts.StaticPool and reads
        // Data/cfg_unlock.
        staticUnlockPool = new Assets.Scripts.StaticPool.StaticUnlockPoolEx();
        staticUnlockPool.AddData(LoadData("Data/cfg_unlock"));

        // Both expedition pools sit in fields prefixed static, although their types are Config
        // pools.
        staticExpeditionPool = new ConfigExpeditionPool();
        staticExpeditionPool.AddData(LoadData("Data/cfg_expedition"));

        staticExpeditionMaxTeamPool = new ConfigExpeditionMaxTeamPool();
        staticExpeditionMaxTeamPool.AddData(LoadData("Data/cfg_expedition_max_team"));

        configUnionDonatePool = new ConfigUnionDonatePool();
        configUnionDonatePool.AddData(LoadData("Data/cfg_union_donate"));

        configUnionEmblemPool = new ConfigUnionEmblemPool();
        configUnionEmblemPool.AddData(LoadData("Data/cfg_union_emblem"));

        configUnionLevelPool = new ConfigUnionLevelPool();
        configUnionLevelPool.AddData(LoadData("Data/cfg_union_level"));

        configUnionLevelFramePool = new ConfigUnionLevelFramePool();
        configUnionLevelFramePool.AddData(LoadData("Data/cfg_union_level_frame"));



        configActPaymentFirstAndOverRechargeGift = new ConfigActPaymentFirstAndOverRechargeGiftPool();
        // configActPaymentFirstAndOverRechargeGift reads Data/cfg_act_package.
        configActPaymentFirstAndOverRechargeGift.AddData(LoadData("Data/cfg_act_package"));

        configActVip = new ConfigActVipPool();
        configActVip.AddData(LoadData("Data/cfg_act_vip"));

        configActLuckyPackagePool = new ConfigActLuckyPackagePool();
        configActLuckyPackagePool.AddData(LoadData("Data/cfg_act_lucky_package"));
        //推送狂欢
        configCarnivalActivity_1 = new ConfigCarnivalActivityPool_1();
        // The three carnival activity pools use the one-argument AddData, each with its own type
        // and file.
        configCarnivalActivity_1.AddData(LoadData("Data/cfg_act_carnival_1"));
        configCarnivalActivity_2 = new ConfigCarnivalActivityPool_2();
        configCarnivalActivity_2.AddData(LoadData("Data/cfg_act_carnival_2"));
        configCarnivalActivity_final = new ConfigCarnivalActivityPool_final();
        configCarnivalActivity_final.AddData(LoadData("Data/cfg_act_carnival_final"));

      // All fifteen Config_Carnival_All_Pool fields are created in this block before any of them
      // is filled. The AddData calls further down pair each field with its file.
      config_carnival_arena_atk_num_pool=new Config_Carnival_All_Pool();
 config_carnival_arena_top_rank_Pool=new Config_Carnival_All_Pool();
 config_carnival_arena_win_num_Pool=new Config_Carnival_All_Pool();
 config_carnival_ectype_hard_pass_Pool=new Config_Carnival_All_Pool();
 config_carnival_ectype_pass_Pool=new Config_Carnival_All_Pool();
 config_carnival_equip_quality_num_Pool=new Config_Carnival_All_Pool();
 config_carnival_equip_quality_strength_num_Pool=new Config_Carnival_All_Pool();
 config_carnival_expedition_Pool=new Config_Carnival_All_Pool();
 config_carnival_forces_war_win_Pool=new Config_Carnival_All_Pool();
 config_carnival_get_strength_material_Pool=new Config_Carnival_All_Pool();
 config_carnival_role_level_Pool=new Config_Carnival_All_Pool();
 config_carnival_soul_quality_num_Pool=new Config_Carnival_All_Pool();
 config_carnival_soul_skill_unlock_Pool=new Config_Carnival_All_Pool();
 config_carnival_soul_skill_up_num_Pool=new Config_Carnival_All_Pool();
 config_carnival_tower_win_Pool=new Config_Carnival_All_Pool();
        // config_carnival_final is created here with the group but is filled last, through the
        // plain AddData.
        config_carnival_final = new Config_carnival_final();

// The two-argument AddData passes the line array plus an integer: 14 for ten of these tables and
// 15 for the other five. Keep each integer on the same call as its file when reordering or adding
// tables.
config_carnival_arena_atk_num_pool.AddData(LoadData("Data/cfg_carnival_arena_atk_num"),14);
config_carnival_arena_top_rank_Pool.AddData(LoadData("Data/cfg_carnival_arena_top_rank"),14);
 config_carnival_arena_win_num_Pool.AddData(LoadData("Data/cfg_carnival_arena_win_num"),14);
 config_carnival_ectype_hard_pass_Pool.AddData(LoadData("Data/cfg_carnival_ectype_hard_pass"),14);
 config_carnival_ectype_pass_Pool.AddData(LoadData("Data/cfg_carnival_ectype_pass"),14);
 // One of the five tables loaded with 15: equip_quality_num, equip_quality_strength_num,
 // get_strength_material, soul_quality_num and soul_skill_unlock.
 config_carnival_equip_quality_num_Pool.AddData(LoadData("Data/cfg_carnival_equip_quality_num"),15);
 config_carnival_equip_quality_strength_num_Pool.AddData(LoadData("Data/cfg_carnival_equip_quality_strength_num"),15);
 config_carnival_expedition_Pool.AddData(LoadData("Data/cfg_carnival_expedition"),14);
 config_carnival_forces_war_win_Pool.AddData(LoadData("Data/cfg_carnival_forces_war_win"),14);
 config_carnival_get_strength_material_Pool.AddData(LoadData("Data/cfg_carnival_get_strength_material"),15);
 config_carnival_role_level_Pool.AddData(LoadData("Data/cfg_carnival_role_level"),14);
 config_carnival_soul_quality_num_Pool.AddData(LoadData("Data/cfg_carnival_soul_quality_num"),15);
 config_carnival_soul_skill_unlock_Pool.AddData(LoadData("Data/cfg_carnival_soul_skill_unlock"),15);
 config_carnival_soul_skill_up_num_Pool.AddData(LoadData("Data/cfg_carnival_soul_skill_up_num"),14);
 config_carnival_tower_win_Pool.AddData(LoadData("Data/cfg_carnival_tower_win"),14);
        // Uses the one-argument AddData, because config_carnival_final is not a
        // Config_Carnival_All_Pool.
        config_carnival_final.AddData(LoadData("Data/cfg_carnival_final"));



        //军团战表
        staticCfgWarWinVoPool = new ConfigCfgWarWinVoPool();
        // The five forces war pools read cfg_forces_war_* files, plus cfg_military_forces_war_ship
        // for the ship table.
        staticCfgWarWinVoPool.AddData(LoadData("Data/cfg_forces_war_win_reward"));

        staticCfgWarRankVoPool = new ConfigCfgWarRankVoPool();
        staticCfgWarRankVoPool.AddData(LoadData("Data/cfg_forces_war_daily_reward"));

        staticCfgWarIntegalVoPool = new ConfigCfgWarIntegralVoPool();
        staticCfgWarIntegalVoPool.AddData(LoadData("Data/cfg_forces_war_score_reward"));

        staticCfgMilitaryForcesWarShipVoPool = new ConfigCfgMilitaryForcesWarShipVoPool();
        staticCfgMilitaryForcesWarShipVoPool.AddData(LoadData("Data/cfg_military_forces_war_ship"));

        staticCfgForcesWarAnnouncementVoPool = new ConfigCfgForcesWarAnnouncementVoPool();
        staticCfgForcesWarAnnouncementVoPool.AddData(LoadData("Data/cfg_forces_war_announcement"));


        //在线礼包
        config_Online_Gift_pool = new Config_Online_Gift_pool();
        // Online gift table. The next two pools read Data/cfg_act_seven_land and
        // Data/cfg_act_level despite their seven days and level up names.
        config_Online_Gift_pool.AddData(LoadData("Data/cfg_online_gift"));
        config_Seven_Days_pool = new Config_Seven_Days_pool();
        config_Seven_Days_pool.AddData(LoadData("Data/cfg_act_seven_land"));
        config_Level_Up_pool = new Config_Level_Up_pool();
        config_Level_Up_pool.AddData(LoadData("Data/cfg_act_level"));
        configJobInfopool = new Config_Job_Info_pool();
        // The job info pool reads Data/cfg_jobinfo_client.
        configJobInfopool.AddData(LoadData("Data/cfg_jobinfo_client"));
        configSuitEquipPool = new Config_Suit_Equip_pool();
        configSuitEquipPool.AddData(LoadData("Data/cfg_suit_equip"));
        configSuitEquipProPool = new Config_Suit_Equip_Pro_pool();
        configSuitEquipProPool.AddData(LoadData("Data/cfg_suit_equip_pro"));
        configRefactoringAttributePool = new Config_Refactoring_Attribute_Pool();
        // The refactoring attribute pool reads Data/cfg_refactoring_attribute, matching the name
        // in its field comment.
        configRefactoringAttributePool.AddData(LoadData("Data/cfg_refactoring_attribute"));

        configGirlSound = new Config_Girl_Sound();
        configGirlSound.AddData(LoadData("Data/cfg_girl_sound"));


        configGuildStore = new Config_Guild_Store();
        // configGuildStore reads Data/cfg_union_store, the same union prefix the union donate and
        // level tables use.
        configGuildStore.AddData(LoadData("Data/cfg_union_store"));

        configEventBox = new Config_Event_Box();
        configEventBox.AddData(LoadData("Data/cfg_event_box"));

        config185ServerPool = new Config_185Server_Pool();
        config185ServerPool.AddData(LoadData("Data/cfg_185Server"));

        configLoginRewardPool = new Config_Login_Reward_Pool();
        configLoginRewardPool.AddData(LoadData("Data/cfg_login_reward"));

        configSoulSkillHidePool = new Config_Soul_Skill_Hide_Pool();
        // Hidden soul skill unlock table, read from Data/cfg_soul_skill_hide.
        configSoulSkillHidePool.AddData(LoadData("Data/cfg_soul_skill_hide"));

        configRewardShowPool = new ConfigRewardShowPool();
        configRewardShowPool.AddData(LoadData("Data/cfg_reward_show"));

        configRechargeCodePool = new ConfigRechargeCodePool();
        // The recharge code pool reads Data/cfg_recharge_code.
        configRechargeCodePool.AddData(LoadData("Data/cfg_recharge_code"));
        


            //shipskill_levelup
        cfgShipSkillLevelUpPool = new CfgShipSkillLevelUpPool();
        // The ship skill level-up pool reads Data/cfg_shipskill_levelup.
        cfgShipSkillLevelUpPool.AddData(LoadData("Data/cfg_shipskill_levelup"));


        configRechargeStorePool = new ConfigRechargeStorePool();
        // The recharge store is loaded near the end, after the ship skill level-up table.
        configRechargeStorePool.AddData(LoadData("Data/cfg_recharge_store"));


        configActLuckyPool = new ConfigActLuckyPool();
        configActLuckyPool.AddData(LoadData("Data/cfg_act_lucky"));

        configActGrowUpFundPool = new ConfigActGrowUpFundPool();
        // configActGrowUpFundPool reads Data/cfg_act_recharge_fund.
        configActGrowUpFundPool.AddData(LoadData("Data/cfg_act_recharge_fund"));

        configVipPool = new ConfigVipPool();
        // The VIP pool and the VIP description pool, from Data/cfg_vip_rightDes_c, are the last
        // tables mStart fills.
        configVipPool.AddData(LoadData("Data/cfg_vip"));

        configVipDescPool = new ConfigVipDescPool();
        configVipDescPool.AddData(LoadData("Data/cfg_vip_rightDes_c"));

        #endregion

    }

    /// <summary>
    /// 加载表的数据
    /// </summary>
    /// <param name="loadUrl">Load URL.</param>
    public string[] LoadData(string loadUrl)
    {
        // Both branches below assign data before the method returns. The null here is only its
        // starting value.
        string[] data=null;
        // The flag is read again on every call, so each table picks its source when it is loaded.
        // Changing the flag partway through mStart would load earlier and later tables from
        // different sources.
        if (GameMain.Instance.needLoadLocalTable)
        {
            // Local branch: loadUrl is treated as a path under a Resources folder, without file
            // extension.
            TextAsset dataText = Resources.Load(loadUrl, typeof(TextAsset)) as TextAsset;
            // A missing asset, or one that is not a TextAsset, gives null here and is logged
            // together with the requested path.
            if (dataText == null)
            {
                Debugger.LogError("没有找到"+loadUrl+"这个资源");
            }
            // The text is split at '\n' only. CRLF files keep '\r' at each line end, and a final
            // newline adds an empty last entry.
            data = dataText.text.Split('\n');
           
        }
        else
            {
            // Bundle branch: the same path string is the key passed to LoadCombineAssetBundle,
            // with MainDirectType.data as the directory type.
            CyraNia.Resource.ResourceUnit combineBundle = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.LoadCombineAssetBundle(loadUrl, CyraNia.Resource.ResourceCommon.MainDirectType.data);
            // The as cast yields null when the unit's Asset is not a TextAsset, and the check
            // below then logs the path.
            TextAsset dataText = combineBundle.Asset as TextAsset;
            if (dataText == null)
            {
                Debugger.LogError("没有找到"+loadUrl+"这个资源");
            }
            // Split the same way as the local branch, so both sources hand AddData the same kind
            // of line array.
            data = dataText.text.Split('\n');
             }
        // Returns one string per '\n'-separated segment of the table text, ready for a pool's
        // AddData.
        return data;
    }
}
