/*
 * Holds the per-unit battle setup data, built by one of three constructors: from a summon-table
 * row, from a hero id looked up in the hero config pool, or from a server BattleUnit. Each
 * constructor turns the server position into local row and column through
 * MapConfig.ServerPos_To_LocalPos and derives a flat grid index from them. The troop type, AI type
 * and ranges come from the summon row, or from the hero row plus the troop row that Tools finds
 * for that hero.
 */
using UnityEngine;
using System.Linq;
using System;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 英雄 需要的 非美术数据
    /// 
    /// 策划数据配置
    /// </summary>
    [System.Serializable]
    public class ArmyData
    {
        /// <summary>
        /// 默认值  -1 为部署关联  
        /// 
        /// 真正业务战斗(战斗逻辑计算单元) 不会用到  netPos
        /// 
        /// 用来做策划 参考 专用
        /// </summary>
        public int netPos = -1;
        /// <summary>
        /// ac 部分
        /// 
        /// 设计战斗 单位
        /// 布阵行列坐标 对应 单位 bean
        /// ArmyControl OnTriggerStay_clickOnBenOrderCell 点击触发
        /// 
        /// public mDataPool.BenOrderCell previous_atBenOrderCell 触发记录 
        /// </summary>
        public int index = -1;
        /// <summary>
        /// Both stay -1 until a constructor fills them through the out parameters of
        /// ServerPos_To_LocalPos.
        /// </summary>
        public int init_columnIndex = -1;
        public int init_rowIndex = -1;

        /// <summary>
        /// 势力
        /// </summary>
        public SideType sideType;
        /// <summary>
        /// 该英雄的ID
        /// </summary>
        public int soulId = -1;

        /// <summary>
        /// 兵种属性
        /// </summary>
        public BingZhongType bingZhong_Type;

        /// <summary>
        /// 兵种ai属性
        /// </summary>
        public AIType ai_Type;

        /// <summary>
        /// 搜索范围
        /// </summary>
        public float searching_Area = -1;

        /// <summary>
        /// 起始范围
        /// </summary>
        public float fight_Area = -1;

        /// <summary>
        ///  攻击范围
        /// </summary>
        public float max_attack_Area = -1;

        /// <summary>
        /// 默认false
        /// </summary>
        public bool isCreateByZhaoHuanSkill = false;

        /// <summary>
        /// 标示英雄是否正在创建 召唤师技能召唤的小兵，
        /// </summary>
        public bool isCreating = false;

        /// <summary>
        /// 对应zhaohuan表中的一条召唤师技能 召唤的小兵 数据
        /// </summary>
        public zhaohuan vo;



        /// <summary>
        /// True only when index equals int.MaxValue; the constructors here compute index from grid
        /// coordinates, so the flag holds only if index is set to that value some other way.
        /// </summary>
        public bool zhaoHuanSign
        {
            get
            {
                return index == int.MaxValue;
            }
        }

        public ArmyData(int netPos,SideType sideType, zhaohuan vo)
        {
            this.netPos = netPos;
            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(netPos, sideType, out init_rowIndex, out init_columnIndex);
            // Column-major flat index: with GRID_ROW_NUM = 3, column 2 and row 1 give 2 * 3 + 1 =
            // 7.
            index = init_columnIndex * GlobalFightConfig.MapConfig.GRID_ROW_NUM + init_rowIndex;

            this.sideType = sideType;
            // Summoned units have no hero id, so soulId stays -1.
            this.soulId = -1;


            this.bingZhong_Type = vo.bingZhongType;
            this.ai_Type = vo.aiType;

            this.searching_Area = vo.searching_Area;
            this.fight_Area = vo.fight_Area;
            // Attack range is the ninth '|'-separated field of prop. Fewer than nine fields throws
            // IndexOutOfRangeException, and float.Parse uses the invariant culture's decimal
            // separator.
            this.max_attack_Area = float.Parse(vo.prop.Split('|')[8], System.Globalization.CultureInfo.InvariantCulture);

            // Only this constructor sets the summon flag and keeps vo; the other two leave vo
            // null.
            this.isCreateByZhaoHuanSkill = true;

            this.vo = vo;
        }

        public ArmyData(int netPos,SideType sideType, int soulId)
        {
            this.netPos = netPos;


            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(netPos, sideType, out init_rowIndex, out init_columnIndex);
            index = init_columnIndex * GlobalFightConfig.MapConfig.GRID_ROW_NUM + init_rowIndex;

            this.sideType = sideType;
            this.soulId = soulId;

            // Find returns the first hero row whose id equals soulId, or the default value when
            // none matches, in which case the heroCell.id access on the next line fails.
            var heroCell = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => { return t.id == soulId; });
            var BINGZHONG_CELL = Tools.GetBingZhongVoByHeroId(heroCell.id);

            this.bingZhong_Type = (BingZhongType)heroCell.type;
            this.ai_Type = heroCell.ai_Type;

            this.searching_Area = BINGZHONG_CELL.searching_Area;
            this.fight_Area = BINGZHONG_CELL.fight_Area;
            // Attack range here comes from the hero config, whereas the BattleUnit constructor
            // takes it from the server data.
            this.max_attack_Area = (float)heroCell.fire_range;

            this.isCreateByZhaoHuanSkill = false;
        }


        /// <summary>
        /// Builds the data from a server battle unit; position and hero id both come from
        /// battleUnit.
        /// </summary>
        public ArmyData(SideType sideType, com.torlebex.xxjn.proto.BattleUnit battleUnit)
        {
            this.netPos = battleUnit.pos;


            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(netPos, sideType, out init_rowIndex, out init_columnIndex);
            index = init_columnIndex * GlobalFightConfig.MapConfig.GRID_ROW_NUM + init_rowIndex;

            this.sideType = sideType;
            this.soulId = battleUnit.soulId;

            // Where(...).First() throws InvalidOperationException when no hero row has this
            // soulId.
            var heroCell = GameMain.Instance.staticDataPool.configHeroPool._datapool.Where(t => { return t.id == battleUnit.soulId; }).First();
            var BINGZHONG_CELL = Tools.GetBingZhongVoByHeroId(heroCell.id);

            this.bingZhong_Type = (BingZhongType)heroCell.type;
            this.ai_Type = heroCell.ai_Type;

            this.searching_Area = BINGZHONG_CELL.searching_Area;
            this.fight_Area = BINGZHONG_CELL.fight_Area;
            // Attack range is taken from the server's fireRange, not from the hero config.
            this.max_attack_Area = (float)battleUnit.fireRange;
        }



    }
}
