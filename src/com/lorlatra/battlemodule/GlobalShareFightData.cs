/*
 * Shared singleton that holds both sides' battle setup: army, hero and soldier-slot data per side,
 * keyed by army index, plus each side's mothership. InitFightData clears it, then builds the ship
 * and then the units for the attacker (left) and the defender (right). Only after that does it
 * adjust each ship from its side's heroes, so the ship must exist and the hero table must be
 * filled first. Init derives each hero's soldier-slot count from its activeType 5 skill.
 * InitNewGuideBattle fills fixed six-slot units without clearing or creating ships.
 */
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class GlobalShareFightData : Singleton<GlobalShareFightData>
    {
        public bool isReplay = false; // 是否是重播
        public bool isDriverByLocal = false; // 是否是模拟区分 本地回放还是服务器回放
        public int fightTimeLimit = 0;

        public ReadyFightModel readyFightModel;
        //持久化数据 体力 , 货币

        public PersistentModel persistentData;


        /// <summary>
        /// Per-side tables: armyData is kept in unit order, while heros and soldier lists are keyed
        /// by ArmyData.index.
        /// </summary>
        public List<ArmyData> leftArmyData = new List<ArmyData>();
        public Dictionary<int, HeroData> leftHeros = new Dictionary<int, HeroData>();
        public Dictionary<int, List<FightData>> leftSoliders = new Dictionary<int, List<FightData>>();

        public List<ArmyData> rightArmyData = new List<ArmyData>();
        public Dictionary<int, HeroData> rightHeros = new Dictionary<int, HeroData>();
        public Dictionary<int, List<FightData>> rightSoliders = new Dictionary<int, List<FightData>>();
        public int curMapIndex = 0;
        public bool isNeedRecordBattleReport = false;
        public MilitaryManager.ForcesWarAttack forcesWarAttackData = new MilitaryManager.ForcesWarAttack();//保存军力战信息
        public List<BattleUnit> enemyBattleUnits = new List<BattleUnit>();

        public MotherShipData leftMotherShip;
        public MotherShipData rightMotherShip;



        /// <summary>
        /// Fixed value: every map reports plain.
        /// </summary>
        public MapType curMapType
        {
            get
            {
                return MapType.plain;
            }
        }

        //服务器战役
        public void InitFightData(Battle battle)
        {
            // Clear nulls both motherships, so InitShip must run before AdJustProp for each side.
            Clear();
            this.fightTimeLimit = battle.seconds;
            InitShip(battle.atker.ship, true);
            Init(battle.atker.unit.ToList(), true);
            leftMotherShip.AdJustProp(leftHeros.Values.ToList());
            InitShip(battle.defer.ship, false);
            Init(battle.defer.unit.ToList(), false);
            rightMotherShip.AdJustProp(rightHeros.Values.ToList());
            curMapIndex = 0;
            // The reset happens after both Init calls, so the THREE bonus inside Init depends on
            // the mode set before this method runs.
            MilitaryManager.Attacktype = MilitaryManager.ATTACKTYPE.ONE;
        }



        public void Clear()
        {
            leftArmyData.Clear();
            leftHeros.Clear();
            leftSoliders.Clear();
            leftMotherShip = null;
            rightArmyData.Clear();
            rightHeros.Clear();
            rightSoliders.Clear();
            rightMotherShip = null;
        }


        public void Init(List<BattleUnit> units, bool isLeft)
        {
            JNDebugger.Debugger.Log(" Init  isLeft " + isLeft);
            //机娘数据
            List<ArmyData> armyDatas = isLeft ? leftArmyData : rightArmyData;

            Dictionary<int, HeroData> heros = isLeft ? leftHeros : rightHeros;
            //技能点数据
            Dictionary<int, List<FightData>> solidierDatas = isLeft ? leftSoliders : rightSoliders;
            for (int i = 0; i < units.Count; i++)
            {
                // In mode THREE only left units have every listed stat multiplied by 1.5 before
                // data is built from them, e.g. atk 200 becomes 300.
                if (MilitaryManager.Attacktype == MilitaryManager.ATTACKTYPE.THREE)
                {
                    if (isLeft)
                    {
                        units[i].atk *= 1.5;
                        units[i].atkSpeed *= 1.5;
                        units[i].curHp *= 1.5;
                        units[i].moveSpeed *= 1.5;
                        units[i].defense *= 1.5;
                        units[i].entityResist *= 1.5;
                        units[i].lightResist *= 1.5;
                        units[i].crit *= 1.5;
                        units[i].dodge *= 1.5;
                    }
                }
                var armyData = new ArmyData(isLeft ? SideType.Left : SideType.Right, units[i]);
                armyDatas.Add(armyData);
                var heroData = new HeroData(isLeft ? SideType.Left : SideType.Right, units[i]);
                // Dictionary.Add throws on a repeated army index, both in heros here and in
                // solidierDatas below.
                heros.Add(armyData.index, heroData);
                List<FightData> solidiers = new List<FightData>();


                //统御技能个数就是技能点个数
                HeroSkillDataV2 heroSkillData = heroData.skills.Where(t => t.activeType == 5).FirstOrDefault();
                if (heroSkillData != null)
                {
                    var tempPrefixId = heroSkillData.skillId / 100;
                    var ackSkillLevel = heroSkillData.skillId % 100;
                    // Even levels step down to the odd level below, e.g. skillId 102304 gives
                    // prefix 1023 and level 3, so the key is 102303; odd levels keep their own
                    // row.
                    ackSkillLevel = ackSkillLevel % 2 == 0 ? ackSkillLevel - 1 : ackSkillLevel;
                    var tempSkillV2Id = tempPrefixId * 100 + ackSkillLevel; ;
                    cfg_skill_value data = GameMain.Instance.staticDataPool.configSkillPoolV2._datapoolv2[tempSkillV2Id];

                    // The row's effects string is the slot count; non-numeric text makes int.Parse
                    // throw.
                    int fightDataCount = int.Parse(data.effects);

                    for (int j = 0; j < fightDataCount; j++)
                    {
                        var fightData = new FightData(j, heroData);
                        solidiers.Add(fightData);
                    }
                } else {
                    // Without such a skill the unit gets an empty soldier list, which is still
                    // added below.
                    JNDebugger.Debugger.Log(" isLeft " + isLeft + " ............................ 该机娘 " + units[i].soulId + "统御技能没有初始解锁吗 ?");
                }
                solidierDatas.Add(armyData.index, solidiers);
            }
        }



        /// <summary>
        /// Replaces that side's mothership; the other side is left as it is.
        /// </summary>
        public void InitShip(ShipUnit shipUnit, bool isLeft)
        {
            if (isLeft) {
                leftMotherShip = new MotherShipData (shipUnit, SideType.Left);
            } else {
                rightMotherShip = new MotherShipData (shipUnit, SideType.Right);
            }
        }

        /// <summary>
        /// 新手战斗
        /// </summary>
        public void InitNewGuideBattle(List<NewBattleGuideUnit> units, bool isLeft)
        {
            //机娘数据
            List<ArmyData> armyDatas = isLeft ? leftArmyData : rightArmyData;

            Dictionary<int, HeroData> heros = isLeft ? leftHeros : rightHeros;
            //技能点数据
            Dictionary<int, List<FightData>> solidierDatas = isLeft ? leftSoliders : rightSoliders;

            // Appends to the existing side data, so call Clear first if earlier data must go.
            // There is no skill lookup here, and each unit always gets six slots.
            foreach (var unit in units)
            {

                var armyData = new ArmyData(unit.net_pos, isLeft ? SideType.Left : SideType.Right, unit.soulId);
                armyDatas.Add(armyData);
                var heroData = new HeroData(isLeft ? SideType.Left : SideType.Right, unit.soulId);
                heros.Add(armyData.index, heroData);
                List<FightData> solidiers = new List<FightData>();
                for (int j = 0; j < 6; j++)
                {
                    var fightData = new FightData(j, heroData);
                    solidiers.Add(fightData);
                }
                solidierDatas.Add(armyData.index, solidiers);
            }
        }
    }
}
