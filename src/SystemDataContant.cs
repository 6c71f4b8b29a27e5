using System.Collections.Generic;
/// <summary>
/// Static tuning values and limits; the properties at the end read live data each time instead of
/// caching it.
/// </summary>
public class SystemDataContant
{
    public static int server_show_fragment = 10;//英雄多余存成碎片
    public static int soulMaxQuality = 5; //灵魂最高品质等级 紫色
    public static int soulMaxStrengthLv = 7;//灵魂最大强化等级
    public static int heCheng_equipNum = 50;//合成装备总个数

    /// <summary>
    /// 初始化聊天消息记录1
    /// </summary>
    public static int curChatInitMaxLimit = 500;
    /// <summary>
    /// 系统给定主界面最大聊天展示
    /// </summary>
    public static int curChatMainPanelMaxLimit = 3;

    /// <summary>
    /// 系统显示到顶部条的聊天数量n
    /// </summary>
    public static int curTopChatMaxNum = 100;
	
	/// <summary>
    /// 玩家聊天单页最大记录1
    /// </summary>
    public static int curChatUnitMaxLimit=100;

    /// <summary>
    /// 世界聊天单页最大记录
    /// </summary>
    public static int chat_WORLD_Max = 500;
    /// <summary>
    /// 公会聊天单页最大记录
    /// </summary>
    public static int chat_Guild_Max = 200;

    /// <summary>
    /// 私聊聊天单页最大记录
    /// </summary>
    public static int chat_private_Max = 200;

    /// <summary>
    /// 当前最大出战船只数量（限定 最多6个）
    /// </summary>
    public static int curMaxShipNum = 6;

    /// <summary>
    /// 副本战斗 每一次开始后 开始消耗的体力 默认为3
    /// </summary>
    public static int ectypeMaxStartNum = 3;

    /// <summary>
    /// 章节宝箱 每一关达标获取宝箱个数 默认为3
    /// </summary>
    public static int chapterMaxBoxNum = 3;


    /// <summary>
    /// 章节关卡需要显示的事件个数 包含enemy只有6个 boss战前 和最终断点除外
    /// </summary>
    public static int curChapterEventsLimit = 6;

    /// <summary>
    /// 船只默认拥有母港ID
    /// </summary>
    public static int curMotherShipId = 19501;
    /// <summary>
    /// 当前出战母舰拥有技能集
    /// </summary>
    public static List<int> curUseMotherShipSkills = new List<int>() { 10101, 10201, 10301, 10401 };
    /// <summary>
    /// 魂技最大等级
    /// </summary>
    public static int maxSoulSkillLevel = 10;
    /// <summary>
    /// 魂技最大装备个数
    /// </summary>
    public static int maxSoulSkillNum = 5;
    /// <summary>
    /// 母港最大开发位开启个数
    /// </summary>
    public static int maxCheerNum = 5;

    /// <summary>
    /// 同时使用上阵魂最大个数
    /// </summary>
    public static int maxSoulUseNum = 6;
    /// <summary>
    /// 同时使用上阵魂最大个数 竞技场防守
    /// </summary>
    public static int maxSoulDefendNumOfArena = 6;


    //出战武魂最大类型个数
    public static int maxSoulUseType = 6;
    /// <summary>
    /// 改装中心装备不足 最大改装个数 默认为6
    /// </summary>
    public static int maxSoulEquipNum = 6;
    /// <summary>
    /// 命中修正系数
    /// </summary>
    public static float critCoefficient = 10f;
    /// <summary>
    /// 躲闪修正系数
    /// </summary>
    public static float dodgeCoefficient = 10f;
    /// <summary>
    /// 索敌距离修正系数
    /// </summary>
    public static float fireRangeCoefficient = 40f;
    /// <summary>
    /// 移速修正系数
    /// </summary>
    public static float moveSpeedCoefficient = 25f;
    /// <summary>
    /// 射速修正系数
    /// </summary>
    public static float atkSpeedCoefficient = 570f;
    /// <summary>
    /// 战船暴击伤害修正系数
    /// </summary>
    public static float critMultiCoefficient = 100f;

    /// <summary>
    /// 快慢速比例： 慢速
    /// </summary>
    public static float gameOneSpeed = 1.0f;
    /// <summary>
    /// 快慢速比例： 快速
    /// </summary>
    public static float gameTwoSpeed = 1.3f;

    /// <summary>
    /// 开始阶段： 开始
    /// </summary>
    public static float fxStartToFirst = 0f;
    /// <summary>
    /// 第一阶段：出现
    /// </summary>
    public static float fxFirstToSecond = 0.3f;
    /// <summary>
    /// 第二阶段：翻转
    /// </summary>
    public static float fxSecondToThird = 0.3f;
    /// <summary>
    /// 第三阶段：稳定（静止）
    /// </summary>
    public static float fxThirdToFifth = 0.2f;
    /// <summary>
    /// 第五阶段：
    /// </summary>
    public static float fxFifthToSixth = 0.2f;
    /// <summary>
    /// 第六阶段：
    /// </summary>
    public static float fxSixthToSeventh = 0.1f;
    /// <summary>
    /// 第七阶段：带结果 动画结束
    /// </summary>
    public static float fxSeventhToEnd = 0.5f;

    /// <summary>
    /// 船只最终结果显示延迟
    /// </summary>
    public static float fxShowDelay = 0.2f;
    /// <summary>
    /// 船只炮火比 多倍伤害 完美胜利
    /// </summary>
    public static float PERFECT_WIN = 1.5f;
    /// <summary>
    /// 船只炮火比 多倍伤害 胜利
    /// </summary>
    public static float WIN = 1.15f;
    /// <summary>
    /// 船只炮火比 多倍伤害 微弱胜利
    /// </summary>
    public static float LITTLE_WIN = 1.05f;
    /// <summary>
    /// 船只炮火比 多倍伤害 平局
    /// </summary>
    public static float DRAW = 1.0f;
    /// <summary>
    /// 比例 基数
    /// </summary>
    public static int Cardinal = 1000;
    /// <summary>
    /// 默认开放船只本地战力值 20
    /// </summary>
    public static int defShipPower = 20;
    /// <summary>
    /// 状态错误码 禁止开始游戏的
    /// </summary>
    
    public static int errorBanGame = 165;

    //首次打造 引导
    public static int tipsOneBuildNum = 0;
    /// <summary>
    /// These are fixed tip and guide settings and the numbers are given as they stand, with no
    /// further meaning shown in the code here.
    /// </summary>
    public static int tipsTenBuildNum1 = 0;
    public static int tipsTenBuildNum2 = 1;

    //母港默认ID指引
    public static int tipsMotherShipId = 19501;
    public static int tipsMotherShipSkillIndex = 1;

    /// <summary>
    /// Mother-port item ids run from 19501 to 19506 inclusive; curMotherShipId and tipsMotherShipId
    /// use the low end of this range.
    /// </summary>
    public static int minMotherShipItemId = 19501;
    public static int maxMotherShipItemId = 19506;
    /// <summary>
    /// 船只技能 最大等级
    /// </summary>
    public static int maxShipSkillLevel = 20;
    /// <summary>
    /// 彩色魂最大重铸属性个数
    /// </summary>
    public static int maxColorSoulRefactorAttribute = 5;

    /// <summary>
    /// 最大允许佩戴的头衔数量  【不包括默认头衔】
    /// </summary>
    public static int maxArenaTitle = 26;
    /// <summary>
    /// 碎片buff 战船大于 下标从0 开始
    /// </summary>
    public static int minShipBuff = 6;
    /// <summary>
    /// 获取武魂等级上限值 谁禁掉 都可以 玩家等级 
    /// </summary>
    public static int curSoulLevelLimit
    {
        get {
            // Both level caps follow the player's current level, so they rise as soon as
            // roleModel.level changes; DataPool and roleModel must be loaded first.
            return Singleton<DataPool>.Instance.roleModel.level;
        }
    }
    /// <summary>
    /// 获取装备等級上限值 谁禁掉 都可以 玩家等级 
    /// </summary>
    public static int curEquipLevelLimit
    {
        get {
            return Singleton<DataPool>.Instance.roleModel.level;
        }
    }


    /// <summary>
    /// 战船最大等级
    /// </summary>
    public static int curMaxShipLevel
    {
        get
        {
            // Read from cfg_ship_const on every access, so the config must be loaded before any of
            // these properties is used.
            return cfg_ship_const.Instacne.curMaxShipLevel;
        }
    }
    /// <summary>
    /// 士气增加 上限值
    /// </summary>
    public static float curMotherShipMoraleLimit
    {
        get {
                return cfg_ship_const.Instacne.curMotherShipMoraleLimit;
            }
    }
    /// <summary>
    /// 获取船只技能数量
    /// </summary>
    public static int curMotherShipSkillNum
    {
        get
        {
            return cfg_ship_const.Instacne.curMotherShipSkillNum;
        }
    }

    /// <summary>
    /// 获取母港装备栏位数量
    /// </summary>
    public static int curMotherShipEquipSlotNum
    {
        get
        {
            return cfg_ship_const.Instacne.curMotherShipEquipSlotNum;
        }

    }

    /// <summary>
    /// ecm下限
    /// </summary>
    public static int min_Ecm
    {
        get
        {
            return cfg_ship_const.Instacne.min_Ecm;
        }
    }

    /// <summary>
    /// ecm上限
    /// </summary>
    public static int max_Ecm
    {
        get
        {
            return cfg_ship_const.Instacne.max_Ecm;
        }
    }


    /// <summary>
    /// 计算船只炮火比值下限
    /// </summary>
    public static float calShipFireMixLimit
    {
        get
        {
            return cfg_ship_const.Instacne.calShipFireMixLimit;
        }
    }
}
