/*
 * Lays out battlefield positions for an army and holds one unit's combat stats. ArmyMap.Create
 * builds a three-row grid with enough columns for the soldiers plus one for the hero. The grid is
 * placed so the hero's cell lands on the army control's transform position, and
 * AssignPosForSolider and AssignPosForHero hand out cells from it by index and side. FightData
 * copies a hero's stats into named properties, each scaled by a rate from its bingzhong config,
 * and exposes many of them twice: the initial value as a base stat and the live value as a cur
 * stat. Setting curhp clamps the value, applies heal modifiers, notifies the owner and the hp
 * statistics model, and switches the owner to its dead state at zero hp unless isdeadByOther is
 * set.
 */
using UnityEngine;
using DG.Tweening;
using LitJson;
namespace com.lorlatra.battlemodule
{
    //每个士兵在战斗场上的位置节点
    public class ArmyMapNode
    {
        public int col;//开始的 行和列
        public int row;
        public Vector3 pos;
    }
    //每支军队站位地图
    public class ArmyMap
    {
        public int colNum;
        public int rowNum;
        public Vector3 initPos;//开始放置位置
        public ArmyMapNode[,] nodes;//用二维数组记录每个node数据
        //创建一个军队地图节点数据的方法  数量为士兵的数量
        public static ArmyMap Create(BaseControl amryControl, SideType sideType, int soliderNum)
        {
            // Example: 7 soldiers gives Mathf.CeilToInt(7/3f) = 3 soldier columns plus 1 hero
            // column, so colNum = 4. With 0 soldiers there is still one column, the hero's.
            ArmyMap aMap = new ArmyMap();
            //最大列为3 并且英雄始终站在最后一列

            aMap.colNum = Mathf.CeilToInt(soliderNum / 3f) + 1;
            aMap.rowNum = 3;
            //计算出地图的初始化位置
            aMap.initPos = amryControl.transform.position;
            // The shift is chosen so the hero cell equals the transform position. On the left
            // side, nodes[colNum-1,1] adds back cell_width*(colNum-1) plus one row's diagonal
            // step. On the right side, nodes[0,1] adds back only the diagonal step.
            if (sideType == SideType.Left)
            {
                aMap.initPos -= Vector3.right * GlobalFightConfig.AmryMapConfig.cell_width * (aMap.colNum - 1);
                aMap.initPos -= Vector3.right * GlobalFightConfig.AmryMapConfig.cell_height * Mathf.Cos(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);
                aMap.initPos -= Vector3.up * GlobalFightConfig.AmryMapConfig.cell_height * Mathf.Sin(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);
            }
            else
            {
                aMap.initPos -= Vector3.right * GlobalFightConfig.AmryMapConfig.cell_height * Mathf.Cos(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);
                aMap.initPos -= Vector3.up * GlobalFightConfig.AmryMapConfig.cell_height * Mathf.Sin(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);
            }

            // Indexed [col, row]. Each cell is initPos plus col steps of cell_width along x, plus
            // row steps of cell_height along a line tilted by angle degrees, so rows form a
            // slanted stack rather than a vertical one.
            aMap.nodes = new ArmyMapNode[aMap.colNum, aMap.rowNum];
            //开始遍历 地图节点 列和行在遍历
            for (int col = 0; col < aMap.colNum; col++)
            {
                for (int row = 0; row < aMap.rowNum; row++)
                {
                    Vector3 offsetPos = Vector3.zero;
                    aMap.nodes[col, row] = new ArmyMapNode();
                    aMap.nodes[col, row].col = col;
                    offsetPos += Vector3.right * GlobalFightConfig.AmryMapConfig.cell_width * col;//横坐标 
                    aMap.nodes[col, row].row = row;
                    offsetPos += Vector3.right * GlobalFightConfig.AmryMapConfig.cell_height * row * Mathf.Cos(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);//横坐标 
                    offsetPos += Vector3.up * GlobalFightConfig.AmryMapConfig.cell_height * row * Mathf.Sin(GlobalFightConfig.AmryMapConfig.angle * Mathf.Deg2Rad);//纵坐标 
                    aMap.nodes[col, row].pos = aMap.initPos + offsetPos;
                }
            }
            return aMap;
        }
        //根据 当前的军队方向和当前士兵的index计算出在地图中的位置节点 
        public ArmyMapNode AssignPosForSolider(SideType sideType, int index)
        {
            // Soldiers start in the column next to the hero's and move away from it: on the left
            // side columns count down from colNum-2, and on the right side they count up from 1.
            int col = sideType == SideType.Left ? colNum - 2 : 1;
            int row = 2;
            // Every three indices move one column, and within a column index % 3 picks row 2, then
            // 1, then 0. Example, right side, index 4: col 1 + 1 = 2, row 2 - 1 = 1.
            int col_offset = (index / 3) * (sideType == SideType.Left ? -1 : 1);
            int row_offset = (index % 3) * -1;//行始终是从下往上排序
            // Indices from 0 to soliderNum-1 stay inside the grid that Create built for the same
            // count. An index of 3*(colNum-1) or more addresses a column outside the array and
            // throws IndexOutOfRangeException.
            return nodes[col + col_offset, row + row_offset];
        }
        //根据军队方向计算英雄在当前地图阵型中的位置
        public ArmyMapNode AssignPosForHero(SideType sideType)
        {
            // This is the middle row of the outermost column on each side, the one column no
            // soldier index reaches. By the offsets in Create, its position equals the army
            // control's transform position.
            return sideType == SideType.Left? nodes[colNum - 1, 1] : nodes[0, 1];
        }
    }

    /// <summary>
    /// 用于存储战斗技能伤害, 最原始的一些数据
    /// </summary>
    public class FightData : PropertyMgr
    {

        public int index;
        /// <summary>
        /// Must be set, with an armyControlV2, before curhp can change, because the setter silently
        /// ignores writes otherwise.
        /// </summary>
        public NormalControl owner;
        public BingZhongType bingZhong_Type;
        public Callback<bool> hpMaxSignal =null;

        public FightData()
        {

        }
        public int bingzhongId; 
        /// <summary>
        /// Each scaled stat is the hero's current property Value times the matching rate from the
        /// config found by hero id. hp and hpLimit get the same product, so the unit starts at full
        /// health. Example: hero hpLimit 1000 with hpRate 1.5 gives hp and hpLimit of 1500.
        /// </summary>
        public FightData(int index, HeroData heroData)
        {
            this.index = index;
            ConfigBingZhongVo bingzhongVo = Tools.GetBingZhongVoByHeroId(heroData.heroVo.id);
            bingzhongId = bingzhongVo.bingzhong_Id;
            AddProp<SideType>(BaseFightProp.side_Type, heroData.side_Type);
            AddProp<ShuXingType>(BaseFightProp.shuXing_Type, (ShuXingType)heroData.heroVo.damage_type);
            AddProp<float>(FightProp.hp, heroData.GetProp<float>(FightProp.hpLimit).Value * bingzhongVo.hpRate);
            AddProp<float>(FightProp.hpLimit, heroData.GetProp<float>(FightProp.hpLimit).Value * bingzhongVo.hpRate);

            // Taken from the hero config's type, not from the bingzhong config looked up above.
            bingZhong_Type = (BingZhongType)heroData.heroVo.type;
            AddProp<AIType>(FightProp.aiType, heroData.heroVo.ai_Type);
            // Starts at a fixed 10, taken from neither the hero nor the config.
            AddProp<int>(FightProp.daoYaoNum, 10);
            AddProp<float>(FightProp.atk, heroData.GetProp<float>(FightProp.atk).Value * bingzhongVo.atkRate);
            AddProp<float>(FightProp.def, heroData.GetProp<float>(FightProp.def).Value * bingzhongVo.defRate);
            AddProp<float>(FightProp.crit, heroData.GetProp<float>(FightProp.crit).Value * bingzhongVo.critRate);
            AddProp<float>(FightProp.crit_multi, heroData.GetProp<float>(FightProp.crit_multi).Value * bingzhongVo.crit_multiRate);
            AddProp<float>(FightProp.dodge, heroData.GetProp<float>(FightProp.dodge).Value * bingzhongVo.dodgeRate);
            AddProp<float>(FightProp.lightResist, heroData.GetProp<float>(FightProp.lightResist).Value * bingzhongVo.lightResistRate);
            // Starting at 0 leaves heals unscaled until something raises it, since curhp adds this
            // value to its heal multiplier.
            AddProp<float>(FightProp.huiFuAdd, 0);//回复补 刚开始
            AddProp<float>(FightProp.fire_range, heroData.GetProp<float>(FightProp.fire_range).Value * bingzhongVo.fire_rangeRate);
            AddProp<float>(FightProp.move_speed, heroData.GetProp<float>(FightProp.move_speed).Value * bingzhongVo.move_speedRate);
            AddProp<float>(FightProp.atk_speed, heroData.GetProp<float>(FightProp.atk_speed).Value * bingzhongVo.atk_speedRate);
        }

        /// <summary>
        /// Read-only views of the side and damage type fixed in the constructor.
        /// </summary>
        public ShuXingType shuXing_Type { get { return GetProp<ShuXingType>(BaseFightProp.shuXing_Type).Value; } }
        public SideType side_Type { get { return GetProp<SideType>(BaseFightProp.side_Type).Value; } }


        public AIType ai_Type
        {
            get { return GetProp<AIType>(FightProp.aiType).Value; }
            set { GetProp<AIType>(FightProp.aiType).Value = value; }
        }

        public int daoYaoNum
        {
            get { return GetProp<int>(FightProp.daoYaoNum).Value; }
            set { GetProp<int>(FightProp.daoYaoNum).Value = value; }
        }
        /// <summary>
        /// 最大血量
        /// </summary>
        public float hpLimit
        {
            // This and the other base stats return initValue, the value recorded when the property
            // was added, while the cur properties read and write Value. curhp clamps against this
            // initial cap even if the hpLimit property's Value is changed elsewhere.
            get
            {
                return GetProp<float>(FightProp.hpLimit).initValue;
            }
        }
        /// <summary>
        /// 攻击力
        /// </summary>
        public float attack
        {
            get
            { return GetProp<float>(FightProp.atk).initValue; }
        }
        /// <summary>
        /// 防御力
        /// </summary>
        public float defense
        {
            get
            { return GetProp<float>(FightProp.def).initValue; }
        }

        /// <summary>
        /// 暴击率 
        /// </summary>
        public float luckRate
        {
            get
            { return GetProp<float>(FightProp.crit).initValue; }
        }

        /// <summary>
        /// 暴击多倍
        /// </summary>
        public float luckMulitRate
        {
            get
            { return GetProp<float>(FightProp.crit_multi).initValue; }
        }

        /// <summary>
        /// 闪避率
        /// </summary>
        public float missRate
        {
            get
            { return GetProp<float>(FightProp.dodge).initValue; }
        }

        /// <summary>
        /// 免爆率
        /// </summary>
        public float lightResist
        {
            get
            { return GetProp<float>(FightProp.lightResist).initValue; }
        }

        public float fire_range
        {
            get
            { return GetProp<float>(FightProp.fire_range).initValue; }
        }

        public float moveSpeed
        {
            get
            { return GetProp<float>(FightProp.move_speed).initValue; }
        }

        public float atkSpeed
        {
            get
            { return GetProp<float>(FightProp.atk_speed).initValue; }
        }

        public float curhp
        {
            get
            {
                return GetProp<float>(FightProp.hp).Value;
            }
            set
            {
                // Writes are dropped without any callback when there is no owner, no
                // armyControlV2, or isFangZhu is set.
                if (owner == null)
                {
                    return;
                }
                if (owner.armyControlV2 == null)
                {
                    return;
                }

                if (owner.armyControlV2.isFangZhu)
                {
                    return;
                }

                float lastHp = curhp;
                // The target is clamped to [0, hpLimit] before the direction is decided. A write
                // that equals or clamps to the current hp takes the none branch, and only the
                // change notification and statistics fire, with a delta of 0.
                float nextHp = Mathf.Clamp(value, 0, hpLimit);

                HpOperateState hpState = HpOperateState.none;
                if (nextHp > lastHp) { hpState = HpOperateState.add; }
                else if (nextHp < lastHp) { hpState = HpOperateState.reduce; }

                switch (hpState)
                {
                    case HpOperateState.none:
                        break;
                    case HpOperateState.add://加血
                    DeBuffUnit de;
                    // With the fushi debuff on the owner, a heal is discarded entirely: the setter
                    // returns before any callback, statistics update or write.
                    if (Singleton<DebuffMgr>.Instance.DetectSingleDeBuff(owner, DeBuffType.fushi, out de))
                    {
                        //免疫加血
                        return;
                    }
                    // The heal is measured from the already clamped target, then scaled. Example:
                    // lastHp 900, hpLimit 1000 and value 1200 give needAdd 100. With a youliang
                    // parameter of 0.2 and curHuiFuAdd 0.1 the rate is 1.3, giving 130, and the
                    // result is capped again at 1000.
                    float needAdd = nextHp - lastHp;
                    float effectRate = 0;
                        if (Singleton<BuffMgr>.Instance.DetectSingleBuff(owner, BuffType.youliang, out BuffUnit BuffU))
                        {
                            // The buff's first parameter is parsed with the invariant culture, so
                            // a dot is the decimal separator; float.Parse throws FormatException
                            // on text that is not a number.
                            effectRate += float.Parse(BuffU.buff.paramters[0], System.Globalization.CultureInfo.InvariantCulture);
                        }
                    effectRate += curHuiFuAdd;
                    // Because + binds tighter than >, this tests 1 + effectRate. A total of -1 or
                    // lower becomes a rate of 0, so the heal leaves hp unchanged rather than
                    // lowering it.
                    effectRate = 1 + effectRate > 0 ? 1 + effectRate : 0;//加上补血相
                    needAdd *= effectRate;
                    nextHp = Mathf.Min(lastHp + needAdd, hpLimit);
                    // The owner's hooks run before the hp property is written, so reading curhp
                    // inside them still returns lastHp.
                    owner.OnAfterAddHp(lastHp, nextHp);
                        break;
                    case HpOperateState.reduce://减少
                        owner.OnAfterReduceHp(lastHp, nextHp);
                        break;
                    default:
                        break;
                }

                owner.OnAfterChangeHp(lastHp, nextHp);
                //加减血数据 统计需求 
                if (owner.armyControlV2.armyData.sideType == SideType.Left)
                {
                    // The statistics model receives the signed delta, positive for heals and
                    // negative for damage, with true for the left side.
                    mDataPool.Instance.battleBothHpModel.SetHp(true,owner, nextHp - lastHp);
                }
                else
                {
                    mDataPool.Instance.battleBothHpModel.SetHp(false, owner, nextHp - lastHp);
                }
                    

                GetProp<float>(FightProp.hp).Value = nextHp;

                // Fires after the write, so listeners get the new hp together with hpLimit.
                if (owner.OnCurHpChagneSignal != null)
                {
                    owner.OnCurHpChagneSignal(curhp, hpLimit);
                }

                // After clamping this is true only at exactly 0. Any write that leaves hp at 0
                // reaches here, including one made when hp was already 0.
                if (curhp <= 0)
                {
                    if (owner == null)
                    { return; }

                    //死的时候执行对应的状态
                    if (owner.isdeadByOther)
                        return;

                    // Only a FightData that is a HeroData shows the death tip, and only while the
                    // fight control panel is visible; the switch to the dead state below happens
                    // either way.
                    var data = this as HeroData;
                    if (data != null)
                    {
                            JNDebugger.Debugger.Log("-- silent --  1  战斗切换界面 报错 问题 ");
                        FightControlPanel fContorl = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
                        if (fContorl != null && fContorl.isVisable)
                        {
                            fContorl.ShowSoulDeadTip(data.heroVo, side_Type);
                        }
                        else
                        {
                            JNDebugger.Debugger.Log("当前场景 ： " + Singleton<SceneMgr>.Instance.current.sceneId);
                        }
                            
                    }
                    owner.SwitchState(NormalControlStateID.deadState);
                }
            }
        }


        /// <summary>
        /// 当前攻击力 
        /// </summary>
        public float curAttack
        {
            // These cur stats change the live Value of the same properties whose initValue the
            // base stats return, so writing them leaves the base stats as they were.
            get
            {
                return GetProp<float>(FightProp.atk).Value;
            }
            set
            {
                GetProp<float>(FightProp.atk).Value = value;
            }
        }

        /// <summary>
        /// 当前防御力
        /// </summary>
        public float curDefense
        {
            get
            {
                return GetProp<float>(FightProp.def).Value;
            }
            set
            {
                GetProp<float>(FightProp.def).Value = value;
            }
        }

        /// <summary>
        /// 当前暴击率 
        /// </summary>
        public float curLuckRate
        {
            get
            {
                return GetProp<float>(FightProp.crit).Value;
            }
            set
            {
                GetProp<float>(FightProp.crit).Value = value;
            }
        }


        /// <summary>
        /// 当前闪避率
        /// </summary>
        public float curMissRate
        {
            get
            {
                return GetProp<float>(FightProp.dodge).Value;
            }
            set
            {
                GetProp<float>(FightProp.dodge).Value = value;
            }
        }



        /// <summary>
        /// 当前免爆率
        /// </summary>
        public float curLightResist
        {
            get
            {
                return GetProp<float>(FightProp.lightResist).Value;
            }
            set
            {
                GetProp<float>(FightProp.lightResist).Value = value;
            }
        }

        public float curMoveSpeed
        {
            get
            {
                return curMoveSpeedProp.Value;
            }
            set
            {
                curMoveSpeedProp.Value = value;
            }
        }
        /// <summary>
        /// Returns the property object itself, so a caller can keep it and change move speed
        /// without going through curMoveSpeed.
        /// </summary>
        public Property<float> curMoveSpeedProp
        {
            get
            {
                return GetProp<float>(FightProp.move_speed);
            }
        }

        public float curAtkSpeed
        {
            get
            {
                return GetProp<float>(FightProp.atk_speed).Value;
            }
            set
            {
                GetProp<float>(FightProp.atk_speed).Value = value;
            }
        }

        public float curfireRange
        {
            get
            {
                return GetProp<float>(FightProp.fire_range).Value;
            }
            set
            {
                GetProp<float>(FightProp.fire_range).Value = value;
            }
        }
        //当前的 回复影响加成属性
        public float curHuiFuAdd
        {
            // Together with any youliang buff, this is added to the heal multiplier in curhp: 0.5
            // makes heals 50% larger, and -1 or lower blocks them.
            get
            {
                return GetProp<float>(FightProp.huiFuAdd).Value;
            }
            set
            {
                GetProp<float>(FightProp.huiFuAdd).Value = value;
            }
        }
    }
}
