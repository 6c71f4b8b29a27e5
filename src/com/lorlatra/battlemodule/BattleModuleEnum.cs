/*
 * Collects the shared numeric codes for battle: unit and army properties, AI and targeting
 * choices, skill effects, buff and debuff ids, states, animation clips, layers and a
 * rock-paper-scissors mode, along with one untyped delegate and three small structs. Most members
 * have explicit numbers, and several enums start at 1 or use bands such as 1001 and 2001, so an
 * integer cast to any of these types must use exactly these numbers. A member written without a
 * number takes the previous value plus one. Some enums give two names the same number, and such
 * names compare equal.
 */
using System;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 副属性列表
    /// </summary>
    public enum FightProp
    {
        // 兵+各种魂技能在战场上的作用：0气血  1气血上限  2ai类型  3道药数量   4：atk  5：def  6：暴击 7:暴击伤害 8：闪避  9：射程  10：移动  11：攻速
        hp = 0, hpLimit = 1, aiType = 2, daoYaoNum = 3, atk = 4, def = 5, crit = 6, crit_multi = 7, dodge = 8, fire_range = 9, move_speed = 10, atk_speed = 11, lightResist = 12, huiFuAdd = 13,
    }

    /// <summary>
    /// AI类型：近战AI类型，远程AI类型
    /// </summary>
    public enum AIType
    {
        JinZhang = 0, YuanCheng = 1, initative = 2, targetAI = 3
    }

    /// <summary>
    /// 定向攻击算法类型
    /// </summary>
    public enum FilterAreaTypeV2
    {
        circle = 0,						//圆形 根据当前对象位置选择定向范围
        forward_rect = 1,       //矩形 根据当前对象位置选择定向范围
        sector = 2,             //扇形
        owner_army = 3,
        circle_extend_army = 4, //圆扩展半径，
        circle_add_hasbiaoji_debuff = 5, //圆增加攻击有标记的debuff
    }

    /// <summary>
    /// 定向过滤参数选择类型
    /// </summary>
    public enum FilterParamtersV2
    {
        self = 0,						//以自己为中心
        enemy = 1,
        nearest = 2,
        fastest = 3,
        lowest_hp = 4,
        highest_hp = 5,
        random = 6,
        all = 7,
        random_has_no_fengying = 8, //没有封印的
    }
    /// <summary>
    /// Numbering starts at 1, so a zero-initialized EffectTypeV2 field holds 0, which names no
    /// member; the four summon kinds follow at 9 to 12.
    /// </summary>
    public enum EffectTypeV2
    {
        hurt = 1,
        specail_hurt = 2,
        treat = 3,
        add_buff = 4,
        add_debuff = 5,
        clear_buff = 6,
        clear_debuff = 7,
        fangzu = 8,
        zhaohuan_fuyoupao = 9, //召换浮游炮
        zhaohuan_jushou = 10, //召换巨兽
        zhaohuan_zhuiliezhe = 11, //召换追猎者
        zhaohuan_guyongbing = 12, //召换雇佣兵
    }
    /// <summary>
    /// Also starts at 1, so the default value 0 is not a named calculation type.
    /// </summary>
    public enum CalType
    {
        formula = 1,    //公式
        percentage = 2, //百分比
    }
    /// <summary>
    /// 隶属类型
    /// </summary>
    public enum SkillSideType
    {
        selfSide = 0,    //自己方
        enemySide = 1,   //敌方
        self_enemy_Side = 2,   //双方
        motherShip = 3,
    }
    /// <summary>
    /// 技能被动类型
    /// </summary>
    public enum ActiveType
    {
        /// <summary>
        /// No member has the value 2: passive_with_anim is 3 and the list ends at tongyu = 5, so
        /// casting 2 yields an unnamed value.
        /// </summary>
        passive = 0, active = 1, passive_with_anim = 3, chongfeng = 4, tongyu = 5
    }
    /// <summary>
    /// 技能筛选
    /// </summary>
    public enum SkillFilterType
    {
        none = 0, soul = 1
    }
    /// <summary>
    /// Fist, Cloth and Scissor are 1 to 3, so the default 0 names no choice; MORRA_RESULT below
    /// likewise runs 1 to 4.
    /// </summary>
    public enum MORRA
    {
        Fist = 1, Cloth = 2, Scissor = 3
    }
    public enum MORRA_RESULT
    {
        Win = 1, Lose = 2, DogfallThree = 3, Dogfall = 4
    }
    /// <summary>
    /// 剪刀石头布单个英雄类型
    /// </summary>
    public enum MORRA_HERO_INDEX
    {
        Hero1 = 0,
        Hero2 = 1,
        Hero3 = 2,
        /// <summary>
        /// HeroEnd is 3, one past Hero3's index 2, which equals the number of hero slots.
        /// </summary>
        HeroEnd = 3
    }
    /// <summary>
    /// 剪刀石头布一局类型
    /// </summary>
    public enum ROUND
    {
        None = 0,
        Round1,
        Round2,
        Round3,
        Round4,
        Round5,
        Round6,
        /// <summary>
        /// Implicit numbering continues from None = 0, so Round1 is 1, Round6 is 6 and End is 7.
        /// </summary>
        End,
    }
    public enum MORRA_ATTACK_TYPE
    {
        /// <summary>
        /// MorraNone is -1, so a default 0 value reads as MorraAttack rather than MorraNone.
        /// </summary>
        MorraNone = -1,
        MorraAttack = 0,
        MorraDefense = 1,
    }
    public enum Attribute
    {
        /// <summary>
        /// Same names and numbers as FightProp from 0 to 12, but 13 is loseHp here where FightProp
        /// has huiFuAdd, so an integer cast between the two maps 13 to different meanings.
        /// </summary>
        hp = 0, hpLimit = 1, aiType = 2, daoYaoNum = 3, atk = 4, def = 5, crit = 6, crit_multi = 7, dodge = 8, fire_range = 9, move_speed = 10, atk_speed = 11, lightResist = 12, loseHp = 13,
    }
    public enum BindingAttribute
    {
        /// <summary>
        /// Numbered implicitly from attackHp = 1: attackValue 2, defendValue 3, luckValue 4,
        /// missValue 5, luckHurtValue 6, beAttackHp 7.
        /// </summary>
        attackHp = 1, attackValue, defendValue, luckValue, missValue, luckHurtValue, beAttackHp
    }
    /// <summary>
    /// 增益buff类型
    /// </summary>
    public enum BuffType
    {
        /// <summary>
        /// Unnumbered names count up from the previous one: add_atk_1 = 1003 gives add_atk_2 = 1004
        /// through add_atk_8 = 1010, while add_atk_9 is set directly to 2047.
        /// </summary>
        add_atk = 1001, atk_speed_up = 1034, atk_rate_up = 1044, miss_up = 1047, luck_up = 2010, biaoji_up = 2011, ranshao_up = 2012, atk_up1 = 1002, add_atk_1 = 1003, add_atk_2, add_atk_3, add_atk_4, add_atk_5, add_atk_6, add_atk_7, add_atk_8, add_atk_9 = 2047,
        /// <summary>
        /// Implicit steps give add_hp_2 = 1016 and add_hp_3 = 1017.
        /// </summary>
        add_hp = 1013, hp_up1 = 1018, add_hp_1 = 1015, add_hp_2, add_hp_3,
        /// <summary>
        /// add_def_2 is 1023, so the implicit run add_def_3 to add_def_7 fills 1024 to 1028, while
        /// 1022 stays with def_up3.
        /// </summary>
        add_def = 1019, def_up2 = 1020, def_up3 = 1022, add_def_1 = 1021, add_def_2 = 1023, add_def_3, add_def_4, add_def_5, add_def_6, add_def_7,
        /// <summary>
        /// add_atk_speed_1 shares 1034 with atk_speed_up, so the two compare equal and
        /// Enum.ToString may print either name; add_luck_1 and atk_rate_up (1044) and add_miss_1
        /// and miss_up (1047) pair up the same way.
        /// </summary>
        add_atk_speed = 1033, add_atk_speed_1 = 1034, add_atk_speed_2 = 1037,
        add_move = 1040,
        add_luck = 1043, add_luck_1 = 1044,
        add_miss = 1046, add_miss_1 = 1047,
        add_baoji = 1050,
        add_hurt = 1052, add_hurt_1 = 1053,
        reduce_hurt = 1054, reduce_hurt_1 = 1055,
        /// <summary>
        /// mianyi_2 to mianyi_5 follow as 2002 to 2005.
        /// </summary>
        mianyi_1 = 2001, mianyi_2, mianyi_3, mianyi_4, mianyi_5,
        /// <summary>
        /// at = 2006 starts an implicit run over two lines, so gongjixuanyun, gongjibiaoji and
        /// gongjiranshao land on 2010, 2011 and 2012, the same values as luck_up, biaoji_up and
        /// ranshao_up.
        /// </summary>
        at = 2006, dixian, jianshe, fenlie, gongjixuanyun, gongjibiaoji, gongjiranshao, raoluan, dongjie, fushi, hudun, sheguang, fanzhi,
        /// <summary>
        /// The run reaches 2024 at fanshang; lueduo restarts it at 2027, giving gongcheng 2028 and
        /// yinsheng 2029.
        /// </summary>
        shanbifenshen, youliang, chuandi, masui, chongsheng, fanshang, lueduo = 2027, gongcheng, yinsheng,
        zengfu = 2037,
        duoduan_hurt = 2039,//普通多断
        jingZhunDaJI = 2040,//精准打击
        dianZiGanRao = 2041,//电子干扰
        lieRen = 2042,//猎刃
        shangHaiJiaShen = 2043,//伤害加深
        bidingBoaji = 2044,//必定暴击
        tuXi = 2045,//突袭
        poJia = 2046,//破甲
        /// <summary>
        /// 2047, between poJia and weiKuaiBuPo, is held by add_atk_9 on the first line of this
        /// enum.
        /// </summary>
        weiKuaiBuPo = 2048,
        danDaoXiuZheng = 2049,//单刀修正
    }

    /// <summary>
    /// 上下buff类型
    /// </summary>
    public enum Buff_Debuff_EffectType
    {
        /// <summary>
        /// Values 1 to 3, so the default 0 names no effect type.
        /// </summary>
        normal = 1, speical = 2, back = 3
    }

    public enum buff_debuff_view_type
    {
        trigger_untrigger_fx = 1, trigger_fx = 2, use_fx = 3
    }

    public enum BingZhongType
    {
        all = 0,
        gedou = 1, tuji = 2, zhuangjia = 3, zhiyuan = 4, sheji = 5, juji = 6,
    }
    /// <summary>
    /// 士兵，英雄，子弹
    /// </summary>
    public enum BaseType
    {
        solider = 0,
        hero = 1,
        bullet = 2,
    }
    /// <summary>
    /// 地图类型
    /// </summary>
    public enum MapType
    {
        plain = 0,			//平原
        plain_obstacle = 1,  //平原障碍
    }
    /// <summary>
    /// 部队属性类型
    /// </summary>
    public enum ArmyProp
    {
        ai_Type = 0, searching_Area = 1, fight_Area = 2, max_attack_Area = 3, move_speed = 4
    }
    /// <summary>
    /// 部队状态类型
    /// </summary>
    public enum ArmyStateID
    {
        none = 0,
        idle = 1,
        searchEnemyArmy = 2,  //搜索敌军
        attackEnemyArmy = 3,  //攻击敌军
        gameOver = 4,
    }
    public enum ArmySearchEnemySubState
    {
        none = 0, moveToTmpGoal = 1, chargeToTmpGoal = 2, switchToAttackState = 3
    }
    public enum AttackSubState
    {
        none = 0, charge = 1, attack = 2, beControl = 3, useSkill = 4, enemyDead = 5
    }
    /// <summary>
    /// 英雄的子状态机类型
    /// </summary>
    public enum NormlWalkSubState
    {
        none = 0, beControl = 1, move = 2, charge = 3
    }
    public enum NormalControlStateID
    {
        noneState = 0,
        idleState = 1,
        walkState = 2,
        attackState = 3,
        deadState = 4,
        finishState = 5,
    }
    /// <summary>
    /// 士兵动作类型
    /// </summary>
    public enum AnimationClipNameEnum
    {
        none = 0,
        run = 1,
        stand = 2,
        dead = 3,
        charge = 4,
        normalAttack = 5,
        skill = 6,
        win = 7,
    }
    /// <summary>
    /// 数值运算类型
    /// </summary>
    public enum HpOperateState
    {
        none = 0, add = 1, reduce = 2
    }

    public enum SideType
    {
        Left = 0, Right = 1
    }
    /// <summary>
    /// 层级
    /// </summary>
    public enum Layers
    {
        HeroOutLine = 8, UI = 5
    }
    /// <summary>
    /// 排序层级
    /// </summary>
    public enum SortingLayerName
    {
        Default = 0, Environment = 1, Army = 2, FX = 3
    }
    /// <summary>
    /// 部队目标状态
    /// </summary>
    public enum SearchEnemyState
    {
        allEnemys = 0, wallEnemys = 1, plainEnemys = 2
    }

    public enum StaticEnvType
    {
        Bg = 0, Obstacle = 1
    }

    public enum UnitType
    {
        normalUnit = 0, heroUnit = 1, motherShipUnit = 2,
    }
    /// <summary>
    /// tag类型
    /// </summary>
    public enum Tag
    {
        SkillFx = 0, Bullet = 1, Buff = 2, Debuff = 3, Hero = 4, Solider = 5
    }

    public enum SkillAreaType
    {
        area = 0,
        sigle = 1
    }

    public enum fx_type
    {
        arena = 0, single = 1,
        lizipao = 2, all_single = 3,
        single_invoker = 4,
    }
    /// <summary>
    /// Untyped delegate: arguments and results travel as object arrays, so the compiler checks
    /// neither their count nor their types.
    /// </summary>
    public delegate object[] BulletAttackFunc(params object[] args);
    public enum BulletPathType
    {
        stretchNormal = 0, lineNormal = 1, slerpCurve = 2
    }
    public enum BulletShapeType
    {
        normal = 0, music_bullet = 1
    }
    public enum shipSkill_view
    {
        normal = 1, zhaohuan = 2
    }
    public enum skill_viewtype
    {
        anim = 0, anim_bullet = 1, anim_lizipao = 2, wudi_zhan = 3, fangzhu = 4,

    }
    public enum BossCurLevelState
    {
        /// <summary>
        /// Implicit numbering: none 0, ready 1, fight 2, bossDie 3, end 4, reallyEnd 5.
        /// </summary>
        none, ready, fight, bossDie, end, reallyEnd
    }
    public enum CurDataPoolState
    {
        none, ready, fight, end
    }
    public enum DeBuffType
    {
        /// <summary>
        /// reduce_def and resuce_def both equal 1029, resuce_def_1 equals reduce_def_1 at 1030, and
        /// resuce_def_2 equals reduce_light_def_1 at 1032, so each pair compares equal.
        /// </summary>
        reduce_atk = 1011, reduce_def = 1029, resuce_def = 1029, resuce_def_1 = 1030, resuce_def_2 = 1032,
        reduce_def_1 = 1030,
        /// <summary>
        /// reduce_move_speed and reduce_move_speed_1 share 1042; reduce_atk_speed_1 is 2038 while
        /// reduce_atk_speed is 1039.
        /// </summary>
        reduce_light_def = 1031, reduce_light_def_1 = 1032, reduce_atk_speed_1 = 2038, reduce_atk_speed = 1039, reduce_move_speed = 1042, reduce_move_speed_1 = 1042, reduce_baoji = 1045, reduce_shanbi = 1049,
        /// <summary>
        /// Entries 2031 to 2036 lie inside the 2001–2049 band that BuffType also uses, but none of
        /// these six numbers is a BuffType value.
        /// </summary>
        be_hurt_more = 1051, knock = 2031, freeze = 2032, ranshao = 2033, fenYing = 2034, fushi = 2035, biaoJi = 2036,
    }
    public enum HeroState
    {
        none = 0, stand = 1, move = 2, attack = 3, beAtk = 4, dead = 5, win = 6,
    }
    public enum GuildFightCurLevelState
    {
        /// <summary>
        /// none, ready and fight are 0 to 2 here as in BossCurLevelState and CurDataPoolState, but
        /// end is 3 here and 4 in BossCurLevelState, so an integer cast between these types maps
        /// end and reallyEnd differently.
        /// </summary>
        none, ready, fight, end, reallyEnd
    }
    public enum MarkSign
    {
        none, red, green, yellow
    }
    public enum MotherShipState
    {
        none, drag
    }
    public enum MessageEvent
    {
        Hero_First_Active_Skill_Signal = 0,
        Hero_Dead,
    }

    public enum PathFindDir
    {
        toUp_toRight = 0, toUp_toLeft = 1, toDown_toRight = 2, toDown_toLeft = 3
    }
    /// <summary>
    /// 战场召唤物属性
    /// </summary>
    public enum ZhaoHuanProp
    {
        survival = 0, addRate = 1
    }

    public enum SummonState
    {
        none = 0, searchGoal = 1, followGoal = 2, atteckGoal = 3, dead = 4
    }

    /// <summary>
    /// Value struct: assigning it copies both fields, so changing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct CacheSoulHarm
    {
        public long lDbID;
        public int nHarm;
    }

    public struct BossDialogData
    {
        public bool bShowDialog;
        public int hp;
    }

    public struct ReviveData
    {
        /// <summary>
        /// The sprite is a reference, so copies of ReviveData share one sprite object while
        /// fReviveTime is copied per struct.
        /// </summary>
        public UI2DSprite spriteCD;
        public float fReviveTime;

    }
    public enum ShuXingType
    {
        /// <summary>
        /// none is 2, not 0, so a default ShuXingType value is guangshu.
        /// </summary>
        guangshu = 0, shiti = 1, none = 2, All = 3, Ship = 4
    }
    public enum BaseFightProp
    {
        shuXing_Type = 0, side_Type = 1
    }
    /// <summary>
    /// Each member carries a ShipProp_Desc attribute whose Name holds a Chinese label, which is
    /// readable through reflection on the enum field.
    /// </summary>
    public enum ShipProp
    {
        [ShipProp_Desc(Name = "对舰火力")] atkShipPower = 0,
        [ShipProp_Desc(Name = "对地火力")] atkPower = 1,
        [ShipProp_Desc(Name = "电子战")] ecm = 2,
        [ShipProp_Desc(Name = "抗干扰")] resistEcm = 3,
        [ShipProp_Desc(Name = "能量回复")] recover = 4,
    }
}
