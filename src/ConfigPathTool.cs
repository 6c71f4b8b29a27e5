/*
 * Holds the game's shared lookup data and its entry object. ResourcePath groups folder prefixes
 * and asset paths as static strings, nested by area (effects, map, models, icons, audio), while
 * SpecialBuffIds and SpecialSkillIds hold compile-time ids for specific buffs and skill sections.
 * GameMain is the persistent MonoBehaviour that boots the client: the first instance claims the
 * static Instance, survives scene loads, reads the build config, initialises the framework,
 * networking and platform services, then enters the default game state, on most platforms after a
 * timed notice panel. Each frame it drives the game-state and scene managers and the optional
 * system guide manager, and it sends outgoing packets over the login or chat connection.
 */
using UnityEngine;
using System.Collections;
using JNDebugger;

/// <summary>
/// All entries are static fields, not const, so they can be reassigned at runtime. Fields built
/// from other fields are computed once, when the class is first initialised, in textual order.
/// </summary>
public static class ResourcePath
{
    #region 战斗相关资源
	//普通小兵
	public static string PLAIN_FIGHT_ARMY = "battle/Model/Army/PlainArmy/PlainArmy";

	//攻城小兵
	public static string SEIZE_CITY_OFFENSE_JINZHAN = "battle/Model/Army/WallArmy/OffenseJinZhan";
	/// <summary>
	/// Like the plain-army entry above, these five end in an asset name rather than a folder, so
	/// they are used whole and not as prefixes.
	/// </summary>
	public static string SEIZE_CITY_OFFENSE_QIBING = "battle/Model/Army/WallArmy/OffenseQiBing";
	public static string SEIZE_CITY_OFFENSE_YUANCHENG = "battle/Model/Army/WallArmy/OffenseYuanCheng";
	public static string SEIZE_CITY_DEFEND_PLAIN = "battle/Model/Army/WallArmy/DefendPlain";
	public static string SEIZE_CITY_DEFEND_WALL = "battle/Model/Army/WallArmy/DefendWall";

	/// <summary>
	/// These are separate copies of folder strings that also appear in Env.Map.prePath (one level
	/// deeper, "battle/Env/Map") and Map.prePath ("battle/Map"); editing one does not change the
	/// others.
	/// </summary>
	public static string EnvMeta_PrePath = "battle/Env";
	public static string MapPrePath = "battle/Map";
    //敌方母舰炸弹
    public static string BombHoldPositionPath = "/Main/Env/BombPath/BombStart";
    /// <summary>
    /// These two start with "/" and walk down from "Main", which is a different shape from the
    /// folder prefixes around them; keep the leading slash when editing.
    /// </summary>
    public static string BombGroundPosition = "/Main/Env/BombPath/BombEnd";

    #endregion


    /// <summary>
    /// Panel_Path must stay declared above HeroPaintStatePanel_ColorBarPrefab. Static initialisers
    /// run top to bottom, and if Panel_Path were still null the concatenation would give
    /// "/FightScene/HeroPaintStatePanel/ColorBar". The derived value is fixed at type
    /// initialisation, so reassigning Panel_Path later does not update it.
    /// </summary>
    public static string Panel_Path = "battle/UI";

    //hero pauinting panel path
    public static string HeroPaintStatePanel_ColorBarPrefab = Panel_Path + "/FightScene/HeroPaintStatePanel/ColorBar";

    /// <summary>
    /// Neither value ends with "/", so a separator is needed before a sprite name is appended.
    /// </summary>
    public static string Hero_Painting_Path = "battle/Sprites/Hero_Painting";
    public static string Hero_BreakPainting_Path = "battle/Sprites/Hero_BreakPainting_Path";

    #region 兵灵
    /// <summary>
    /// soliderModel_Prefab_Path, soliderModelMete_prefab_path and Model.Solider.prePath hold the
    /// same text but are separate fields; changing one leaves the other two as they were.
    /// </summary>
    public static string soliderModel_Prefab_Path = "battle/Model/Solider";
    #endregion

    #region 小兵出生策划配置部分
    public static string soliderModelMete_prefab_path = "battle/Model/Solider";
    #endregion
    
    #region 武将血条
    /// <summary>
    /// The first two end in an asset name and are used whole. topHUDValue_prefab_path lies inside
    /// the folder given by Model.Hero.preTopPath ("battle/Model/HeroTopRes").
    /// </summary>
    public static string dargHero_topHUDValue_path = "battle/Model/HUD/top_hud";
    public static string dargHero_topSignValue_path = "battle/Model/HUD/top_sign";
    public static string topHUDValue_prefab_path = "battle/Model/HeroTopRes/topHUDValue_prefab";
    //给武将添加一个阴影 脚底下
    public static string hero_bottom_shadow_prefab_path = "FX/shadow";
    #endregion

    #region 军团战助战武将头顶红点
    public static string guild_finght_hero_hud_prefab_path = "battle/Model/HUD/guild_res_girl_hud";
	#endregion

    //召唤武将资源
    public static string Summon_Path = "battle/Model/Summon";
    

    #region 特效资源
    /// <summary>
    /// FxTmp only groups effect folders by kind, and its nested classes carry no instance state.
    /// Inside FxTmp, the names UI and Env resolve to the nested classes here, not to an outer UI
    /// type or to ResourcePath.Env.
    /// </summary>
    public class FxTmp
    {
        public class Buff
        {
            public static string BuffPrePath = "FXV2/buff";
        }
        public class Debuff
        {
            public static string DeBuffPrePath = "FXV2/DeBuff";
        }
        public class Skill
        {
            public static string SkillPrePath = "FXV2/Skill";
            /// <summary>
            /// Mother-ship skill effects sit in a sibling folder of the hero skill effects, not
            /// inside it.
            /// </summary>
            public static string MotherSkillPrePath = "FXV2/MotherShipSkill";
        }
        public class Env
        {
            /// <summary>
            /// Both Env entries are full asset paths under "FX/Env", not folder prefixes.
            /// </summary>
            public static string SkillDragEffectPath = "FX/Env/DragArrowEffect_NGUI";
            public static string SkillDragAreanFxPath = "FX/Env/mujianmiaozhun";
        }
        public class UI
        {
            public static string PrePath = "FX/UI";
        }
        /// <summary>
        /// 战前流星过场特效
        /// </summary>
        public class beforeFightShow
        {
            /// <summary>
            /// 战前流星过场特效路径
            /// </summary>
            public static string BeforeFightShowPath = "battle/Fx/jiniangdengchang";
        }
        /// <summary>
        /// 普通攻击爆点
        /// </summary>
        public class normalAttackBaoDian
        {
            /// <summary>
            /// 普通攻击爆点 的预设资源 你把prefab放到相应的文件夹里
            /// </summary>
            public static string prefabPrePath = "battle/FX/normalAttackBaoDian";

            /// <summary>
            /// 普通攻击爆点 的预设配置的路径
            /// </summary>
            public static string configPrePath = "battle/FX/normalAttackBaoDian/SpawnConfig";
        }

        /// <summary>
        /// 高亮的buff (ng2mini对应的scene的nameing)
        /// </summary>
        public class highlight
        {
            /// <summary>
            /// 高亮的buff 的预设资源 你把prefab放到相应的文件夹里
            /// </summary>
            public static string prefabPrePath = "battle/FX/localHighLightEffect";

            /// <summary>
            /// 高亮的buff 的预设配置的路径
            /// </summary>
            public static string configPrePath = "battle/FX/localHighLightEffect/SpawnConfig";

            /// <summary>
            /// 高亮的buff特效的一个材质 shader 材质
            /// </summary>
            public static string LocalHighLightImageEffect = "battle/Shader/FX/localHighLightEffect/LocalHighLightImageEffect";
            /// <summary>
            /// Both shader entries end in an asset name, unlike the two folder prefixes above them
            /// in this class.
            /// </summary>
            public static string OutLineBuff2_Shader = "battle/Shader/FX/localHighLightEffect/OutLineBuff2";
        }
        
        
        /// <summary>
        /// Members get the implicit values 0 and 1 in declaration order, so inserting or reordering
        /// members changes those numbers for any code that stores them as ints. Each member carries
        /// a LoadPath string in its Bass_Fx_Desc attribute.
        /// </summary>
        public enum UIId
        {
            [Bass_Fx_Desc(LoadPath = "motherShip", Desc = "母舰溶解诶特效")]
            u_motherShip,
            [Bass_Fx_Desc(LoadPath = "motherShipParicle", Desc = "母舰溶解粒子特效")]
            u_motherShipParicle,
        }

    }
    #endregion


    #region 场景模型资源

    /// <summary>
    /// 场景环境对象
    /// </summary>
    public class Env {

        /// <summary>
        /// ResourcePath.Env.Map and ResourcePath.Map are different classes: this one points one
        /// level under "battle/Env", the other at "battle/Map".
        /// </summary>
        public class Map {
            public static string prePath = "battle/Env/Map";
        }
        
    }



    public class Map
    {
        public static string prePath = "battle/Map";
        /// <summary>
        /// Built from prePath when the class initialises: "battle/Map" + "/Model" gives
        /// "battle/Map/Model", and camera_prePath gives "battle/Map/MainView". prePath must stay
        /// declared above both, and later changes to prePath are not reflected in them.
        /// </summary>
        public static string mapModel_prePath = prePath + "/Model";
        public static string camera_prePath = prePath + "/MainView";
        
        public class CameraShakeAnim
        {
            /// <summary>
            /// Uses the same root as Map.prePath but writes it out in full, so it does not follow
            /// changes to prePath.
            /// </summary>
            public static string prePath = "battle/Map/Camera";
        }
        public class ReadyFightScene
        {
            /// <summary>
            /// 战斗地面
            /// </summary>
            public static string readyFight_heroGroundStand = "battle/Map/ReadyFightScene/readyFight_heroGroundStand";
            
        }
    }

    /// <summary>
    /// 场景内战斗模型资源
    /// </summary>
    public class Model
    {
        /// <summary>
        /// A suffix rather than a path: appended to a name, "X" becomes "X_btns".
        /// </summary>
        public static string lihui_btns_suffix = "_btns";

        public static string mainScene_lihui = "Model/LiHui/Normal";
        /// <summary>
        /// Only mainScene_lihui_btn ends with "/", so a name can be appended to it directly
        /// ("Model/LiHui/Btn/" + "A" gives "Model/LiHui/Btn/A"); the other two need a separator
        /// first.
        /// </summary>
        public static string mainScene_lihui_btn = "Model/LiHui/Btn/";
        public static string mainScene_lihui_break = "Model/LiHui/Break";

        public class Bullet
        {
            public static string prePath = "battle/Model/Bullet";
        }

        public class Hero
        {
            public static string prePath = "battle/Model/Hero";
            /// <summary>
            /// preTopPath is a sibling folder of prePath, not a subfolder.
            /// </summary>
            public static string preTopPath = "battle/Model/HeroTopRes";
        }

        public class HeroAnim
        {
            public static string prePath = "battle/Model/HeroAnim";
            public static string prePathHeroName = "battle/Model/HeroAnim/Top_Hero_Name";
        }

        public class ZhaoHuan
        {
            public static string prePath = "battle/Model/ZhaoHuan";
        }
        public class Boss
        {
            public static string prePath = "battle/Model/BOSS";
        }
        public class Solider
        {
            public static string prePath = "battle/Model/Solider";
        }
    }

    #endregion


    #region 资讯头像资源
    /// <summary>
    /// Prefixes ending in "/" take a name directly, and those without one need a separator. For
    /// example, itemPicPrePath + "1001" gives "Icon/item/1001", but shipPrePath + "1001" gives
    /// "Icon/ship1001".
    /// </summary>
    public class Icon
    {
        //头饰
        public static string headFrameIconprePath = "Icon/headframe";
        //战前女侠介绍
        public static string jiNiangprePath = "Icon/mainScene_JiNiangInitPanel";
        /// <summary>
        /// crown1 to crown3 are three fixed asset paths, not a prefix plus an index.
        /// </summary>
        public static string crown1 = "Icon/others/crown1";
        public static string crown2 = "Icon/others/crown2";
        public static string crown3 = "Icon/others/crown3";
        public static string money = "Icon/money";

        public static string vip_store_icon = "Icon/vip_store_icon";

        //武将Q版图片
        public static string herosQPicprePath = "Icon/herosQPic/";
        //战船的大图
        public static string shipPrePath = "Icon/ship";
        //战船的战斗规则大图 在战前弹出的
        public static string carrierBattleRuleSpritePath = "Icon/CarrierRuleUI";
        //战船队员的装备icon
        public static string shipEquipPrePath = "Icon/shipEquip/";
        //母舰Q版 适用于红方的母舰秀
        public static string motherShipQPicprePath = "Icon/motherShipQPic";
        //母舰装备类型 Icon
        public static string shipEquipBuffSortPrePath = "Icon/shipEquipType";
        //母舰详细显示的等级装备Buff图片
        public static string motherShipEquipBuffPrePath = "Icon/ship_buff";
        //母舰技能图标
        public static string motherShipSkillPrePath = "Icon/ship_skill/";

        //所有道具Q版图片//
        public static string itemPicPrePath = "Icon/item/";

        //特殊道具统一品质底
        public static string specialItemQualityPath = "Icon/item_quality/8";

        //关卡章节Q版图片//
        public static string chapterPicprePath = "Icon/ectype_chapter";

        //关卡关别Q版图片//
        public static string levelPicprePath = "Icon/ectype_level/";

        //章节背景图
        public static string chapterBgPicprePath = "Icon/ectype_chapter_bg";

        //活动章节背景图
        public static string eventChapterBgPrePath = "Icon/event_chapter_item_bg";

        /// <summary>
        /// No trailing slash, so a name must be joined with "/".
        /// </summary>
        public static string towerEventPrePath = "Icon/tower_event";

        //称号icon资源
        public static string titleIconprePath = "Icon/titleIcon";

        //大将军技能语音文字相应展示的图片
        public static string battle_hero_skill_flow_lihui = "Icon/battle_hero_skill_flow_lihui/";

        
        /// <summary>
        /// Ends with "/", so a badge name can be appended directly: "Icon/badge/" + "5" gives
        /// "Icon/badge/5".
        /// </summary>
        public static string guild_emblem = "Icon/badge/";
    }

    #endregion


    #region 音效资源
    public class Music
    {
        /// <summary>
        /// All five are folder prefixes under "Music", none with a trailing slash; the three battle
        /// folders share "Music/Battle".
        /// </summary>
        public static string normalAttack_PrePath = "Music/Battle/normalAttack";
        public static string skill_PrePath = "Music/Battle/skill";
        public static string kills_PrePath = "Music/Battle/kills";
        public static string soul_PrePath = "Music/Soul";
        public static string sound_PrePath = "Music/Sound";
    }

    #endregion
}
/// <summary>
/// Compile-time buff ids grouped in sets of two or three. Because they are const, the numbers are
/// inlined into callers at compile time, so changing a value means rebuilding those callers.
/// Several numbers (54–56, 58–60, 64–65, 69–71, 128) also appear in SpecialSkillIds; the two
/// classes are separate sets.
/// </summary>
public class SpecialBuffIds
{
    #region 主将特级技能冰冻物攻的
    //主将特级技能冰冻物攻的
    public const int Zdjk1 = 54;
    public const int Zdjk2 = 55;
    public const int Zdjk3 = 56;
    #endregion

    #region 大禹屏风系列
    //攻击完对方大禹屏风系列
    public const int Dxpf1 = 58;
    public const int Dxpf2 = 59;
    public const int Dxpf3 = 60;
    #endregion

    #region 剑动晴空系列
    //攻击完对方剑动晴空系列
    public const int Jdzq1 = 64;
    public const int Jdzq2 = 65;
    #endregion

    #region 守护织弥系列
    //收到攻击时守护织弥系列有可能失效的buff
    public const int ShouHuZhiMi1 = 69;
    public const int ShouHuZhiMi2 = 70;
    public const int ShouHuZhiMi3 = 71;
    #endregion

    #region 寒霜护甲系列 特殊的被动buff
    /// <summary>
    /// HanShuangHuJia3 = 130 and HanShuangFengYin1 = 131 are adjacent, so the two passive groups
    /// form one run, 128–133.
    /// </summary>
    public const int HanShuangHuJia1 = 128;
    public const int HanShuangHuJia2 = 129;
    public const int HanShuangHuJia3 = 130;
    #endregion

    #region 寒霜封印系列 特殊的被动buff
    //寒霜封印
    public const int HanShuangFengYin1 = 131;
    public const int HanShuangFengYin2 = 132;
    public const int HanShuangFengYin3 = 133;
    #endregion
}


/// <summary>
/// 战斗特殊技能的section 枚举出来 
/// </summary>
public class SpecialSkillIds
{
    #region 鬼王九天系列
    /// <summary>
    /// 鬼王九天1
    /// </summary>
    public const int GTJT1 = 41;
    /// <summary>
    /// 鬼王九天2
    /// </summary>
    public const int GTJT2 = 42;
    /// <summary>
    /// 鬼王九天3
    /// </summary>
    public const int GTJT3 = 43;
    #endregion  
    #region  鬼王蚀骨系列
    /// <summary>
    /// 鬼王蚀骨1
    /// </summary>
    public const int GTCJ1 = 44;
    /// <summary>
    /// 鬼王蚀骨2
    /// </summary>
    public const int GTCJ2 = 45;
    /// <summary>
    /// 鬼王蚀骨3
    /// </summary>
    public const int GTCJ3 = 46;
    #endregion
    #region 鬼王妖镇系列
    /// <summary>
    /// 鬼王妖镇1
    /// </summary>
    public const int GTYZ1 = 47;
    /// <summary>
    /// 鬼王妖镇2
    /// </summary>
    public const int GTYZ2 = 48;
    /// <summary>
    /// 鬼王妖镇3
    /// </summary>
    public const int GTYZ3 = 49;
    #endregion

    #region 冲锋陷阵系列
    /// <summary>
    /// 冲锋陷阵1
    /// </summary>
    public const int CCXJ1 = 52;
    /// <summary>
    /// 冲锋陷阵2
    /// </summary>
    public const int CCXJ2 = 53;
    /// <summary>
    /// 冲锋陷阵3
    /// </summary>
    public const int CCXJ3 = 54;
    #endregion

    #region 第弑长缠系列
    /// <summary>
    /// 第弑长缠1
    /// </summary>
    public const int Dccj1 = 55;
    /// <summary>
    /// 第弑长缠2
    /// </summary>
    public const int Dccj2 = 56;
    /// <summary>
    /// 第弑长缠3
    /// </summary>
    public const int Dccj3 = 57;
    #endregion

    #region 国仇龙腔系列
    /// <summary>
    /// 国仇龙腔1
    /// </summary>
    public const int Grlc1 = 58;
    /// <summary>
    /// 国仇龙腔2
    /// </summary>
    public const int Grlc2 = 59;
    /// <summary>
    /// 国仇龙腔3
    /// </summary>
    public const int Grlc3 = 60;
    #endregion

    #region 晦掩枝雕系列
    /// <summary>
    /// 晦掩枝雕1
    /// </summary>
    public const int Hxzd1 = 61;
    /// <summary>
    /// 晦掩枝雕2
    /// </summary>
    public const int Hxzd2 = 62;
    #endregion

    #region 赏门指剑系列
    /// <summary>
    /// 赏门指剑1
    /// </summary>
    public const int Smzj1 = 63;
    /// <summary>
    /// 赏门指剑2
    /// </summary>
    public const int Smzj2 = 64;
    /// <summary>
    /// 赏门指剑3
    /// </summary>
    public const int Smzj3 = 65;
    #endregion

    #region 行云流水系列
    /// <summary>
    /// 行云流水系列1
    /// </summary>
    public const int Syzg1 = 66;
    /// <summary>
    /// 行云流水系列2
    /// </summary>
    public const int Syzg2 = 67;
    /// <summary>
    /// 行云流水系列3
    /// </summary>
    public const int Syzg3 = 68;
    #endregion

    #region 孙武门徒系列
    /// <summary>
    /// 孙武门徒系列1
    /// </summary>
    public const int Swmx1 = 69;
    /// <summary>
    /// 孙武门徒系列2
    /// </summary>
    public const int Swmx2 = 70;
    /// <summary>
    /// 孙武门徒系列3
    /// </summary>
    public const int Swmx3 = 71;
    #endregion
    #region 大漠孤烟系列
    /// <summary>
    /// 大漠孤烟1
    /// </summary>
    public const int Dclc1 = 72;
    /// <summary>
    /// 大漠孤烟2
    /// </summary>
    public const int Dclc2 = 73;
    #endregion

    #region 从容赴死系列
    /// <summary>
    /// 从容赴死1
    /// </summary>
    public const int Zdzc1 = 74;
    /// <summary>
    /// 从容赴死2
    /// </summary>
    public const int Zdzc2 = 75;
    /// <summary>
    /// 从容赴死3
    /// </summary>
    public const int Zdzc3 = 76;
    #endregion

    #region 冷傲寒影系列
    /// <summary>
    /// 冷傲寒影1
    /// </summary>
    public const int Lshj1 = 77;
    /// <summary>
    /// 冷傲寒影2
    /// </summary>
    public const int Lshj2 = 78;
    /// <summary>
    /// 冷傲寒影3
    /// </summary>
    public const int Lshj3 = 79;
    #endregion
    #region 破天封神刃系列
    /// <summary>
    /// 破天封神刃1
    /// </summary>
    public const int bwdbp1 = 80;
    /// <summary>
    /// 破天封神刃2
    /// </summary>
    public const int bwdbp2 = 81;
    /// <summary>
    /// 破天封神刃3
    /// </summary>
    public const int bwdbp3 = 82;
    #endregion

    #region 多多蝴蝶系列
    /// <summary>
    /// 多多蝴蝶1
    /// </summary>
    public const int Ddhz1 = 83;
    /// <summary>
    /// 多多蝴蝶2
    /// </summary>
    public const int Ddhz2 = 84;
    #endregion

    #region 专打牺牲系列
    /// <summary>
    /// 专打牺牲1
    /// </summary>
    public const int Zdsx1 = 88;
    /// <summary>
    /// 专打牺牲2
    /// </summary>
    public const int Zdsx2 = 89;
    /// <summary>
    /// 专打牺牲3
    /// </summary>
    public const int Zdsx3 = 90;
    #endregion
    #region 精忠圣军系列
    /// <summary>
    /// 精忠圣军1
    /// </summary>
    public const int Jzsj1 = 91;
    /// <summary>
    /// 精忠圣军2
    /// </summary>
    public const int Jzsj2 = 92;
    /// <summary>
    /// 精忠圣军3
    /// </summary>
    public const int Jzsj3 = 93;
    #endregion

    #region 毒蛇缠绕系列
    /// <summary>
    /// 毒蛇缠绕1
    /// </summary>
    public const int Yhnh1 = 96;
    /// <summary>
    /// 毒蛇缠绕2
    /// </summary>
    public const int Yhnh2 = 97;
    /// <summary>
    /// 毒蛇缠绕3
    /// </summary>
    public const int Yhnh3 = 98;
    #endregion

    #region 图腾附加系列
    /// <summary>
    /// From here the groups carry no doc comments. The numbering still rises through
    /// BingFengJieJie2 = 183, with gaps such as 99–101 and 110–112 left unassigned.
    /// </summary>
    public const int Tsfj1 = 102;
    public const int Tsfj2 = 103;
    public const int Tsfj3 = 104;
    #endregion

    #region 遮天蔽日系列
    public const int Zsdj1 = 105;
    public const int Zsdj2 = 106;
    #endregion

    #region 火炎征骑
    public const int HuoYanZhengJi1 = 107;
    public const int HuoYanZhengJi2 = 108;
    public const int HuoYanZhengJi3 = 109;
    #endregion

    #region 荒野霸剑
    public const int hybj1 = 113;
    public const int hybj2 = 114;
    public const int hybj3 = 115;
    #endregion

    #region 腰悬长刃
    public const int yhcs1 = 116;
    public const int yhcs2 = 117;
    #endregion

    #region 怪兽荡流
    public const int Gzdl1 = 118;
    public const int Gzdl2 = 119;
    public const int Gzdl3 = 120;
    #endregion

    #region 国仇冥修
    public const int Grxj1 = 121;
    public const int Grxj2 = 122;
    public const int Grxj3 = 123;
    #endregion

    #region 偎红之刀
    public const int Hhzd1 = 124;
    public const int Hhzd2 = 125;
    public const int Hhzd3 = 126;
    #endregion

    #region 魔眸之刀
    public const int Hmzd1 = 127;
    public const int Hmzd2 = 128;
    #endregion

    #region 毒蛇狙击
    /// <summary>
    /// JuDuZhangQi1 = 138 follows Hmzd2 = 128, which leaves 129–137 unused in this class.
    /// </summary>
    public const int JuDuZhangQi1 = 138;
    public const int JuDuZhangQi2 = 139;
    #endregion

    #region 射杀之刚
    public const int Sszg1 = 143;
    public const int Sszg2 = 144;
    public const int Sszg3 = 145;
    #endregion

    #region 饰晒纤巫
    public const int Ssxw1 = 146;
    public const int Ssxw2 = 147;
    public const int Ssxw3 = 148;
    #endregion
    #region 神棍狂魔系列
    public const int Szsh1 = 149;
    public const int Szsh2 = 150;
    #endregion

    #region 指挥三方
    public const int Zwsf1 = 151;
    public const int Zwsf2 = 152;
    public const int Zwsf3 = 153;
    #endregion

    #region 魔弹射眼
    public const int Mbsy1 = 154;
    public const int Mbsy2 = 155;
    public const int Mbsy3 = 156;
    #endregion

    #region 风射狙击
    public const int Fssy1 = 157;
    public const int Fssy2 = 158;
    public const int Fssy3 = 159;
    #endregion

    #region 吉祥如意
    public const int Jdsx1 = 160;
    public const int Jdsx2 = 161;
    #endregion

    #region 天神
    public const int Ts1 = 162;
    public const int Ts2 = 163;
    public const int Ts3 = 164;
    #endregion

    #region 郡天
    public const int Jt1 = 165;
    public const int Jt2 = 166;
    public const int Jt3 = 167;
    #endregion

    #region 冥鬼
    public const int Mj1 = 168;
    public const int Mj2 = 169;
    public const int Mj3 = 170;
    #endregion

    #region 勒地
    public const int LieDi1 = 171;
    public const int LieDi2 = 172;
    #endregion

    #region 冻人寒冻
    public const int JiHanShuangDong1 = 173;
    public const int JiHanShuangDong2 = 174;
    public const int JiHanShuangDong3 = 175;
    #endregion
    #region 冰封界界
    /// <summary>
    /// The series ids end at 183. The demo ids below start at 10000, so they do not coincide with
    /// any value in this class.
    /// </summary>
    public const int BingFengJieJie1 = 182;
    public const int BingFengJieJie2 = 183;
    #endregion
    #region 新手performer技能自定义Id demo用
    /// <summary>
    /// 破坏之掌
    /// </summary>
    public const int PoHuaiZhiZhang = 10000;
    /// <summary>
    /// 回复射线
    /// </summary>
    public const int HuiFuSheXian = 10003;
    /// <summary>
    /// 休谈闪烁
    /// </summary>
    public const int Txsh = 10004;
    /// <summary>
    /// 信能奏园
    /// </summary>
    public const int XinNengZouYuan = 10005;
    /// <summary>
    /// 寒霜护甲
    /// </summary>
    public const int HanShuangHuJia = 10006;
    /// <summary>
    /// 布东金甲技能
    /// </summary>
    public const int BuDongJinJia = 10007;
    /// <summary>
    /// 式法可行技能
    /// </summary>
    public const int ShiFaKeXing = 10008;
    /// <summary>
    /// 神圣披风
    /// </summary>
    public const int ShenShengPiFeng = 10009;
    /// <summary>
    /// 阻咒技能
    /// </summary>
    public const int ZuZhou = 10010;
    /// <summary>
    /// 爽心技能
    /// </summary>
    public const int ShuaXin = 10011;
    /// <summary>
    /// 众畸技能
    /// </summary>
    public const int ZhongJi = 10012;
    /// <summary>
    /// 交谢技能
    /// </summary>
    public const int JiaoXie = 10013;
    /// <summary>
    ///宽容技能
    /// </summary>
    public const int KuanRe = 10014;
    /// <summary>
    ///风剑技能
    /// </summary>
    public const int FengKuan = 10015;
    /// <summary>
    /// 曲助技能
    /// </summary>
    public const int QuZhu = 10016;
    /// <summary>
    /// 神圣善药技能
    /// </summary>
    public const int ShenShengShanYao = 10017;
    /// <summary>
    /// 无幸之刃
    /// </summary>
    public const int WuXingZhiRen = 10019;
    #endregion
}

/// <summary>
/// Boot and main-loop object. The static Instance marks the one live copy: setup in Awake runs only
/// for the copy that claims it, and Update returns early on any other copy.
/// </summary>
public class GameMain : MonoBehaviour
{
	/// <summary>
	/// Set in Awake by the first copy only. GuideTaskBase.vo reaches the guide config through it,
	/// so it is null until that Awake has run.
	/// </summary>
	public static GameMain Instance;
    /// <summary>
    /// GuideTaskBase reads configNewBattleGuidePool from this field, not from
    /// Singleton&lt;StaticDataPool&gt;.
    /// </summary>
    public StaticDataPool staticDataPool;
    public DataPool dataPool;

    /// <summary>
    /// Holds only the Inspector default: ReadBuildConfig overwrites platform_type from the bundled
    /// build config when that file exists.
    /// </summary>
    [Header("选择渠道平台")]
    public PLATFORM_TYPE platform_type;

    [Header("选择不同国家版本")]
    public Countries_Version countries_version;

    [Header("是否使用港澳台服务器")]
    public bool isUsingHK;

    [Header("是否使用新马泰服务器")]
    public bool isUsingRENLEVEL;

    [Header("是否使用uname模式进入服务器")]
    public bool isUnameDebugServer;

	/// <summary>
	/// Created with each instance, including duplicate copies that skip setup.
	/// </summary>
	public EventManager evt = new EventManager();

    /// <summary>
    /// 健康游戏公告显示时间
    /// </summary>
    [Header("健康游戏公告显示时间")]
    public float playGameCounselTime = 1.5f;

    /// <summary>
    /// 聊天开启等级
    /// </summary>
    [Header("聊天开启等级")]
    public int chatStartLevel = 1;

	/// <summary>
	/// 是否跳过新手引导战斗
	/// </summary>
	[Header("是否跳过新手引导战斗")]
	public bool needNewGuideCombat = true;

	/// <summary>
	/// 是否在新手引导战斗中添加小兵
	/// </summary>
	[Header("是否在新手引导战斗中添加小兵")]
	public bool needNewGuideSolider = true;

	/// <summary>
	/// 是否需要读本地表
	/// </summary>
	[Header("是否需要读本地表")]
	public bool needLoadLocalTable = true;

	/// <summary>
	/// 是否使用AssetBundle加载
	/// </summary>
	[Header("是否使用AssetBundle加载")]
	public bool useAssetBundle = true;

	/// <summary>
	/// 是否使用本地UI资源，使用本地UI资源打包的时候不能删除对应的文件
	/// </summary>
	[Header("是否使用本地UI资源，使用本地UI资源打包的时候不能删除对应的文件")]
	public bool useUILocal = true;

	/// <summary>
	/// 是否关闭充值功能(VIP商店,首冲和充值活动都关闭哦!)
	/// </summary>
	[Header("是否关闭充值功能(VIP商店,首冲和充值活动都关闭哦!)")]
	public bool needCloseVIP = true;

	/// <summary>
	/// 是否是UC环境下的Debug模式
	/// </summary>
	[Header("是否是UC环境下的Debug模式")]
	public bool UCDebug = true;

	/// <summary>
	/// 是否使用内网登录游戏
	/// </summary>
	[Header("是否使用内网登录游戏")]
	public bool InternalServer = true;

	/// <summary>
	/// 是否使用talkingdata统计
	/// </summary>
	[Header("是否使用talkingdata统计")]
	public bool isUseTalkingData = true;

    /// <summary>
    /// Assigned from outside this class. Update ticks it only when it is non-null, and Release
    /// disables and clears it.
    /// </summary>
    public SystemGuideTaskMgr systemGuideMgr
    {
        get;
        set;
    }
    void ReadBuildConfig()
    {
        // If the asset is absent, the method returns without logging, and the Inspector value of
        // platform_type stays in effect.
        TextAsset archiveObj = Resources.Load("BuildConfig/BuildConfig", typeof(TextAsset)) as TextAsset;
        if(archiveObj == null)
        {
            return;
        }
        SimpleJSON.JSONNode node = SimpleJSON.JSONNode.Parse(archiveObj.text);
        if (node == null)
        {
            Debug.LogError("JSONNode does not exist.");
            return;
        }
        // Goes through GameMain.Instance, so this must run after Awake assigns it. The integer is
        // cast without a range check, so a number with no PLATFORM_TYPE member is stored as that
        // raw value.
        GameMain.Instance.platform_type = (PLATFORM_TYPE)node["Platform"].AsInt;
    }
	void Awake ()
    {
		// Only the first GameMain runs the setup. A second copy loaded with a scene skips it; it
		// is not destroyed here, but its Update does nothing.
		if (GameMain.Instance == null) 
		{
			//版本号为四段且最后一段是4时隐藏debug菜单
			string version_name= UnitySingleton<SDKConnect>.Instance.getVersionName();
			string[] arrayver= version_name.Split ('.');
			if(arrayver.Length == 4 && arrayver[3]=="4")
			{
				this.GetComponent<JNDebugger.DebugManager>().bDebugEnable=false;
			}

			// Claimed before any other setup, so the methods called below that read
			// GameMain.Instance see this object.
			GameMain.Instance = this;

			// Keeps this object and its components across scene loads, which is why a later
			// scene's copy finds Instance already set.
			DontDestroyOnLoad (this.gameObject);

            //将游戏设置常亮
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// Keeps the game updating while the app is unfocused.
			Application.runInBackground = true;
            //游戏时间线
            TimeLine.Create();
            // Start AppFacade  游戏代码的总框架
            AppFacade.Instance.StartUp ();

            // Must come before the platform checks below, which read the platform value it loads.
            ReadBuildConfig();
            //初始化网络协议接收消息中心
            Core.GGameMsgProcess.GetInstance().Initialize();
            PlatformManager.Initialize();
            TalkingDataManager.onStart();
            // Only these three platforms initialise the attribution SDK.
            if (platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI || platform_type == PLATFORM_TYPE.PLT_SAMSUNG || platform_type == PLATFORM_TYPE.PLT_RENLEVEL_IOS)
            {
                AppsFlyerInit();
            }

			Singleton<StaticDataPool>.Instance.LoadLoginDataText ();
            //游戏反沉迷
            if (GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 && GameMain.Instance.platform_type != PLATFORM_TYPE.PLT_R2G_IOS)
            {
                // Most platforms show the counsel panel first and start the game after a delay;
                // the two R2 platforms start at once.
                StartCoroutine(ShowGameCounsePanel());
            }
            else
            {
                GameStart();
            }
            // Creates an empty GameObject with that name; no components are added to it here.
            new GameObject("ResourcesInstantiateManager");
        }
    }

    public void AppsFlyerInit()
	{    
		AppsFlyer.setAppsFlyerKey ("YOUR_APPSFLYER_DEV_KEY");
		AppsFlyer.setIsDebug (false);
		AppsFlyer.setAppID ("YOUR_APP_ID");
		AppsFlyer.init ("YOUR_APPSFLYER_DEV_KEY");
	}

    /// <summary>
    /// 游戏反沉迷
    /// </summary>
    public IEnumerator ShowGameCounsePanel()
    {
        // The panel instance is not kept or destroyed by this method.
        GameObject prefab = NGUITools.LoadAsset<GameObject>(UI.GameCounselPanel);
        Instantiate(prefab);
        yield return new WaitForEndOfFrame();
        // Invoke finds GameStart by its name, so renaming the method breaks this call without a
        // compile error. The delay is playGameCounselTime in scaled time, 1.5 s by default,
        // counted from the first end of frame.
        Invoke("GameStart", playGameCounselTime);
        yield return new WaitForEndOfFrame();
    }

    public void GameStart()
    {
        // In fight debug mode no state is entered here.
        if (!AppConst.FightDebugMode)
        {
            Singleton<GameStateManager>.Instance.EnterDefaultState();
        }
    }

	public void GameReStart()
	{
        // Instantiated resources are cleared and the network released before the default state is
        // re-entered, so the new state starts without anything left from the old session.
        UnitySingleton<ResourcesInstantiateManager>.Instance.ClearAll();
		UnitySingleton<NetworkManager>.Instance.Release ();
		Singleton<GameStateManager>.Instance.EnterDefaultState ();
	}

    /// <summary>
    /// 游戏退出
    /// </summary>
    public void QuitGame(System.Object paramter)
    {
        Debugger.Log(" QuitGame ");
        Application.Quit();
    }

	void Update ()
	{
		// Duplicate copies left alive by Awake return here, so only the claimed instance ticks the
		// managers or handles Escape.
		if (GameMain.Instance != this)
		{
			return;
		}
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Reads PlatformManager.platform_type, not this object's platform_type field.
			if(PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_DEBUG)
			{
				Singleton<SceneMgr>.Instance.CreateQuitConfirmPanel(QuitGame);
			}
			else
			{
				// Ends the analytics session before handing the exit to the platform SDK.
				TalkingDataManager.onEnd ();
				PlatformManager.exitSDK();
			}
        }
		// Ticked with scaled deltaTime, so while Time.timeScale is 0 (as the guide tip sets it)
		// these managers receive 0.
		Singleton<GameStateManager>.Instance.Update(Time.deltaTime);
		Singleton<SceneMgr>.Instance.Update(Time.deltaTime);
        if (systemGuideMgr != null)
        {
            systemGuideMgr.Update();
        }
	}

	void OnDestroy()
	{
		// Runs on any copy, but Release acts only on a guide manager that this copy holds.
		Release ();
	}
	public void Release()
	{
        Debugger.Log("~ Gamemain Release ");
        if(systemGuideMgr!=null)
        {
            systemGuideMgr.OnDisable();
            systemGuideMgr = null;
        }
	}

	public void Send(BasePacket pkt)
	{
		// Both methods send through the NetworkManager singleton; only the channel differs, login
		// here and chat below.
		UnitySingleton<NetworkManager>.Instance.SendMessage (NetType.login, pkt);
	}
	public void SendChat(BasePacket pkt)
	{
		UnitySingleton<NetworkManager>.Instance.SendMessage (NetType.chat, pkt);
	}

}
