/// <summary>
/// 全局信号id常量
/// </summary>
public class NotiConst
{
    /// <summary>
    /// 网络连接常量
    /// </summary>
    public const int Connect = 1000000;
    public const int ConnectError = 1000001;
    public const int NetError = 1000002;
    public const int SocketPack = 1000003;

    public const int RequestNetResponse = 1000003;//tcp log 处理


    public const int gameState_start_res_update = 1000004;//热更新流程
    public const int gameState_start_linkPt = 1000005;//连接网关 ，即 PT 服务器
    public const int gameState_start_loginGame = 1000006;//登录，游戏开始
    /// <summary>
    /// This id is 1000016, above gameState_mainSceneStart at 1000010, so the numeric order of the
    /// game-state ids does not follow the order of the screens, and nothing should rely on
    /// comparing them.
    /// </summary>
    public const int gameState_start_selectRole = 1000016;//选择角色界面（三选一）
    public const int gameState_select_loginServer = 100007;//选服界面

    public const int gameState_mainSceneStart = 1000010;

    /// <summary>
    /// The battle ids 1000012 to 1000014 share the million block with the network and game-state
    /// ids, so a new id here must avoid every value already used in that block.
    /// </summary>
    public const int gameLevel_trigger_start = 1000012;//唤起战斗 流程 调用
    public const int chapater_level_start = 1000013;//进入关卡
    public const int chapater_level_end = 1000014;//结束关卡通知

    /// <summary>
    /// UILogicmodle 类主动发出信号
    /// </summary>
    public const int uiLogic_open_vip_chongzhiSignal = 2000000;
    /// <summary>
    /// UI-logic ids use the 2000000 block. Each open and close pair takes consecutive values: the
    /// VIP pair is 2000000 and 2000001, and the mail pair is 2000006 and 2000007.
    /// </summary>
    public const int uiLogic_close_vip_chongzhiSignal = 2000001;
    public const int uiLogic_chatModle_freshinput_Signal = 2000002;
    public const int uiLogic_open_mail_module_chongzhiSignal = 2000006;
    public const int uiLogic_close_mail_module_chongzhiSignal = 2000007;
    /// <summary>
    /// The values jump to 2000100, which leaves 2000003 to 2000005 and 2000008 to 2000099 unused.
    /// The shop and fight-start ids then rise by one, up to top_money_tweenSignal at 2000104.
    /// </summary>
    public const int uiLogic_trigger_JiNiangAnimtion_Signal = 2000100;
    public const int uiLogic_trigger_ShopTabSwitch_Signal = 2000101;
    public const int uiLogic_trigger_ShopPanelClose_Signal = 2000102;
    public const int uiLogic_trigger_startFight_heroList_finish_Signal = 2000103;
    public const int top_money_tweenSignal = 2000104; 

    /// <summary>
    /// 好友界面
    /// </summary>
    public const int uiLogic_open_find_friend_panel = 2000200;

    /// <summary>
    /// The friend-panel ids continue from uiLogic_open_find_friend_panel in steps of one, 2000200
    /// to 2000202.
    /// </summary>
    public const int uiLogic_to_private_chat_panel = 2000201;

    public const int uiLogic_open_friend_info_panel = 2000202;

    /// <summary>
    /// model发出信号
    /// </summary>
    public const int gameModel_chatModle_addChatUnit_Signal = 3000000;

    /// <summary>
    /// Model ids start at 3000000. The guild unread id takes 3000007, after the bag ids, so the
    /// chat ids are not one contiguous run.
    /// </summary>
    public const int gameModel_chatModle_private_notread_records_change_singal = 3000001;//私聊红点

    public const int gameModel_chatModle_guild_notread_records_change_singal = 3000007;//公会红点

    public const int gameModel_chatModle_switchtab_Signal = 3000002;

    public const int gameModel_chatModle_setPrivateRole_Signal = 3000003;

    /// <summary>
    /// The bag add, change and remove ids are consecutive: 3000004, 3000005 and 3000006.
    /// </summary>
    public const int gameModel_bagModel_addone_item_Signal = 3000004;

    public const int gameModel_bagModel_changeone_item_Signal = 3000005;

    public const int gameModel_bagModel_removeone_item_Signal = 3000006;

    /// <summary>
    /// 竞技场 闯关 池子事件
    /// </summary>
    public const int gameModel_ectype_changeStarNum_Signal = 3000010;

    /// <summary>
    /// 玩家升级通知事件
    /// </summary>
    public const int gameModel_role_levelChange_Signal = 3000011;

    /// <summary>
    /// 玩家 刷新新哥拉德 unit
    /// </summary>
    public const int gameModel_add_hero_Signal = 3000012;
    
    /// <summary>
    /// 灵魂 队列事件改变通知事件
    /// </summary>
    public const int gameModel_soul_changeSingal = 3000013;
    /// <summary>
    /// 武魂面板 分页切换
    /// </summary>
    public const int gameModel_soul_panel_tabswitch = 3000014;

    /// <summary>
    /// 进行武魂技能升级事件
    /// </summary>
    public const int gameModel_soul_skill_upgrade = 3000015;

    /// <summary>
    /// 在线奖励状态变化的信号
    /// </summary>
    public const int gameModel_onlinereward_statechange_signal = 3000020;

    /// <summary>
    /// 船只制造参数改变通知
    /// </summary>
    

    public const int gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal = 3000100;
    /// <summary>
    /// The ship-manufacture ids run upward from 3000100. The two-title type change is 3000107 and
    /// the final synthesis id is 3000113, so the run has gaps.
    /// </summary>
    public const int gameModel_ship_zhizao_curSelectShipEquipIdChange_signal = 3000101;
    public const int gameModel_ship_zhizao_curHeChengIndexChange_signal= 3000102;
    /// <summary>
    /// 船只合成 装备后改变所需装备链条上关键改变后 通知
    /// </summary>
    public const int gameMode_ship_hecheng_equipchian_changeSignal = 3000103;

    /// <summary>
    /// 当前选中的船只改变的信号
    /// </summary>
    public const int gameModel_ship_curSelectShip_changeSignal = 3000104;

    public const int gameModel_ship_zhuangpei_curSelectShip_changeSignal = 3000105;

    public const int gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal = 3000106;

    public const int gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal = 3000107;

    public const int gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal = 3000113;
    
    

    /// <summary>
    /// view主动发通知
    /// </summary>
    public const int gameView_panel_show_signal = 4000000;

    /// <summary>
    /// View ids use the 4000000 block. The ship-create effect id sits at 4000100, while
    /// showGetSoulFinish_signal takes 4000001.
    /// </summary>
    public const int gameView_ship_create_effectFinish = 4000100;

    public const int showGetSoulFinish_signal = 4000001;

    /// <summary>
    /// This value opens a 5000000 block that holds only this id.
    /// </summary>
    public const int ruby_show_signal = 5000000;

    public const int CLOSEPANEL = 100000003;

    public const int gameModel_PlayInfo_Level_Signal = 6000001;

    /// <summary>
    /// This id and the next use eight-digit values, 60001001 and 60001002, outside the seven-digit
    /// blocks above.
    /// </summary>
    public const int gameModel_BuyEnergy = 60001001;

    public const int gameModel_energy_change_ruby_signal = 60001002;



    /// <summary>
    /// From here the ids are strings, so listeners match them by text. The two activity ids hold
    /// their own field names as values.
    /// </summary>
    public const string PushActivity = "PushActivity";

    public const string ServerBossActivityType = "ServerBossActivityType";

    //预备战斗 开始

    public const string ReadyFight = "ReadyFight";
    //预备战斗 运行 切高低机位
    public const string ReadyFight_startMoveCamera = "ReadyFight_startMoveCamera";
    /// <summary>
    /// The finish id pairs with ReadyFight_startMoveCamera; each holds its own field name as its
    /// value.
    /// </summary>
    public const string ReadyFight_finishMoveCamera = "ReadyFight_finishMoveCamera";
    public const string Ship_StartFight = "Ship_StartFight";
    public const string show_shipFire_resoult = "show_shipFire_resoult";//飞机展示炮火比结果

    public const string End_ecm_effect = "End_ecm_effect";
    public const string show_ecm_effect = "show_ecm_effect";

    //战斗结果使用类型
    //战斗开始追加
    public const string Fight_StartFight = "StartFight";
    /// <summary>
    /// The value is "EndFight", not the field name, so code matching by text must use this string.
    /// Fight_StartFight likewise holds "StartFight".
    /// </summary>
    public const string Fight_End = "EndFight";
    //begin 追加boss战斗信号
    public const string BossFightStart = "BossFightStart";
    /// <summary>
    /// The boss ids hold their own field names as values, as ReadyFight and the other fight strings
    /// do.
    /// </summary>
    public const string BossUpdateFightPanel = "BossUpdateFightPanel";   //通知刷新战斗面板
    public const string BossWorldUnit = "BossWorldUnit";
    //end 追加boss战斗信号

    public const string trigger_jinzhan_baodian_effect = "trigger_jinzhan_baodian_effect";

    /// <summary>
    /// 音乐开关//信号切换 专用 1开 0 关
    /// </summary>
    public const string resume = "resume";
    /// <summary>
    /// This id pairs with resume; each holds its own field name as its value.
    /// </summary>
    public const string pause = "pause";

    /// <summary>
    /// 抽杀后 发的音乐 1 抽奖动画显示 2 结束
    /// </summary>

    public const string lihui = "lihui";
    /// <summary>
    /// lihuiFinish follows lihui and keeps the same rule: the value equals the field name.
    /// </summary>
    public const string lihuiFinish = "lihuiFinish";

    /// <summary>
    /// hL, zp, tsfx and p_music each hold their own field name as their value.
    /// </summary>
    public const string hL = "hL";
    public const string zp = "zp";

    public const string tsfx = "tsfx";

    public const string p_music = "p_music";

    /// <summary>
    /// The two task-finish ids differ only by the battle part of the text, so a listener must match
    /// the exact string.
    /// </summary>
    public const string system_task_finish = "system_task_finish";
    public const string system_task_battle_finish = "system_task_battle_finish";

    /// <summary>
    /// 战斗时传输数据
    /// </summary>
    public const string heroStartFight = "heroStartFight";
    /// <summary>
    /// This id joins heroStartFight among the strings sent during a fight.
    /// </summary>
    public const string motherShipStartUseSkill = "motherShipStartUseSkill";
    /// <summary>
    /// 任务完成
    /// </summary>
    public const string taskFinished = "taskFinished";
    /// <summary>
    /// 主线任务战斗结束
    /// </summary>
    public const string battleTaskAllFinish = "battleTaskAllFinish";

    /// <summary>
    /// 音乐类型枚举
    /// </summary>
    public enum musicType
    {
        /// <summary>
        /// Only normalAttack has an explicit value, 0. The rest take implicit values: beforeDead is
        /// 1, skill 2, kills 3, soulSound 4 and sound 5. Inserting a member shifts every value
        /// after it.
        /// </summary>
        normalAttack = 0,   //普通攻击
        beforeDead,         //普通死亡
        skill,              //技能
        kills,              //必杀
        soulSound,          //武魂音
        sound               //音效
    }


}
